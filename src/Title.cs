/*
 * Randomly sets IsXianjing, with percent giving the chance in steps of one tenth.
 */
using UnityEngine;

public class Title : MonoBehaviour {
    public bool IsXianjing = false;

    public void InitXianjing(float percent)
    {
        // Gives 1 to 10; percent 0.35 passes 1 to 3, so 30%.
        int gailv = Random.Range(0, 10) + 1;
        if (gailv <= 10f * percent)
        {
            IsXianjing = true;
        }
        else
        {
            IsXianjing = false;
        }
        
    }
}
