using UnityEngine;

/// <summary>
/// A plain data record for one level, supplied by StaticData.
/// </summary>
public class LevelInfo 
{
    public int level;
    public string title;
    public string message;
    public string measure;
	
}
