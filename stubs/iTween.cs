// Stands in for iTween, a third-party Unity tween script: a small replacement written from this
// project's callers. MoveBy moves by the amount named "x", "y" or "z", after "delay" seconds, over
// one second, eased in and out exponentially, once; then it sends "onComplete" to
// "onCompleteTarget", or to the moved object. Each tween is a component that moves by its own
// share every frame, so tweens on one object add up.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 amount;
	float delay, elapsed, done;
	string onComplete;
	GameObject onCompleteTarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.amount = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), Convert.ToSingle(args["z"]));
		tween.delay = Convert.ToSingle(args["delay"]);
		tween.onComplete = args["onComplete"] as string;
		tween.onCompleteTarget = args["onCompleteTarget"] as GameObject ?? target;
	}

	// easeInOutExpo, reaching exactly 1 at the end.
	static float Ease(float t)
	{
		if (t >= 1)
			return 1;
		return t < 0.5f ? 0.5f * MathF.Pow(2, 20 * t - 10) : 1 - 0.5f * MathF.Pow(2, 10 - 20 * t);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		float eased = Ease(elapsed - delay);
		transform.position += amount * (eased - done);
		done = eased;
		if (done < 1)
			return;
		gameObject.components.Remove(this);
		if (onComplete != null)
			onCompleteTarget.SendMessage(onComplete);
	}
}
