/*
 * Coroutine tween helper reached through the static _instance set in Awake, so the last instance
 * to awaken is the one used. MoveTo, LocalMoveTo and ScaleTo each start a coroutine that steps a
 * transform toward its target with Vector3.MoveTowards by speed times frame time, once per frame.
 * Each tween stops when the value equals the target exactly, and MoveTo then invokes its callback.
 * The coroutines run on this object, so deactivating it stops any tween in progress.
 */
using UnityEngine;
using System.Collections;

public class MyTween : MonoBehaviour {
    public static MyTween _instance;
    //平移目标
	private Vector3 moveTarget;
    private Vector3 localMoveTarget;
    private GameObject moveTargetObj;
    private GameObject localMoveTargetObj;
    private GameObject scaleTargetObj;
    public float moveSpeed;
    public float localMoveSpeed;
    public float scaleSpeed;
    private float targetScale;
    void Awake()
    {
        _instance = this;
    }

    public void MoveTo(GameObject targetObj,Vector3 target,float speed,System.Action moveEnd)
    {
		// Several MoveTo calls on one object run at the same time; Game avoids this with its
		// isMoveing flag.
		StartCoroutine (move (targetObj,target, speed,moveEnd));
    }

    public void LocalMoveTo(GameObject targetObj, Vector3 target,float speed)
    {
		localMoveSpeed = speed;
		StartCoroutine (localMove (targetObj,target, speed));
    }

    public void ScaleTo(GameObject targetObj, float target,float speed)
    {
        StartCoroutine(scaleTo(targetObj, target, speed));
    }
    IEnumerator scaleTo()
    {
        Vector3 target = new Vector3(targetScale, targetScale, targetScale);
        while (scaleTargetObj.transform.localScale != target)
        {
            scaleTargetObj.transform.localScale =Vector3.MoveTowards(scaleTargetObj.transform.localScale, target, Time.deltaTime * scaleSpeed);
            yield return null;
        }
    }

    IEnumerator scaleTo(GameObject tarObj,float value,float speed)
    {
        Vector3 target = new Vector3(value, value, value);
        while (tarObj.transform.localScale != target)
        {
			tarObj.transform.localScale =Vector3.MoveTowards(tarObj.transform.localScale, target, Time.deltaTime * speed);
            yield return null;
        }
    }

    IEnumerator move(GameObject targetObj,Vector3 targetPos, float speed,System.Action moveEnd)
    {
        while (targetObj.transform.position != targetPos)
        {
			// MoveTowards never overshoots, so the last step lands exactly on targetPos and ends
			// the loop. At speed 400 and 60 fps, that is about 6.7 units per frame.
			targetObj.transform.position = Vector3.MoveTowards(targetObj.transform.position, targetPos, Time.deltaTime * speed);
            yield return null;
        }
        if (moveEnd!=null)
            moveEnd();
    }

    public IEnumerator localMove(GameObject targetObj,Vector3 targetPos,float speed)
    {
        while (targetObj.transform.localPosition != targetPos)
        {
            targetObj.transform.localPosition = Vector3.MoveTowards(targetObj.transform.localPosition, targetPos, Time.deltaTime * speed);
            yield return null;
        }
    }

    public void LocalMoveEndSetParent(GameObject targetObj,float speed,Transform parent)
    {
        StartCoroutine(localMoveEndSetParent(targetObj,speed,parent));
    }

    /// <summary>
    /// Moves to the old parent's origin, then reparents. SetParent keeps world position by default,
    /// so the second localMove glides from there to the new parent's origin.
    /// </summary>
    IEnumerator localMoveEndSetParent(GameObject targetObj,float speed,Transform parent)
    {
        yield return StartCoroutine(localMove(targetObj, Vector3.zero, speed));
        targetObj.transform.SetParent(parent);
        yield return StartCoroutine(localMove(targetObj, Vector3.zero, speed));
    }
}
