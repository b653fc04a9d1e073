// Stand-in for the iTween tween library, written from its callers in src/: each tween is a component on
// its object that eases it frame by frame over its "time" after its "delay", back and forth for ever
// with loopType pingPong. Keys are taken whatever their case, numbers of any type, ease and loop types
// as enum or string.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutExpo, easeInOutBack, easeOutElastic, easeInElastic }

	string kind;
	Vector3 from, to;
	float time, delay, elapsed;
	EaseType ease;
	bool pingPong;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static Vector3 Amount(Hashtable args) => new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));

	public static void MoveBy(GameObject target, Hashtable args) =>
		Launch(target, args, "move", target.transform.position, target.transform.position + Amount(args));

	// Amounts are whole turns.
	public static void RotateBy(GameObject target, Hashtable args) =>
		Launch(target, args, "rotate", target.transform.eulerAngles, target.transform.eulerAngles + Amount(args) * 360);

	public static void ScaleTo(GameObject target, Hashtable args) =>
		Launch(target, args, "scale", target.transform.localScale, (Vector3)Value(args, "scale"));

	// A new tween of a kind replaces the one of that kind running on the object.
	static void Launch(GameObject target, Hashtable args, string kind, Vector3 from, Vector3 to)
	{
		foreach (var running in target.components.OfType<iTween>().Where(t => t.kind == kind)) Destroy(running);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		tween.ease = Enum.Parse<EaseType>((Value(args, "easetype") ?? EaseType.linear).ToString());
		tween.pingPong = string.Equals(Value(args, "looptype")?.ToString(), "pingPong", StringComparison.OrdinalIgnoreCase);
	}

	static object Value(Hashtable args, string key) =>
		args.Keys.Cast<object>().Where(k => string.Equals(k.ToString(), key, StringComparison.OrdinalIgnoreCase)).Select(k => args[k]).FirstOrDefault();

	static float Number(Hashtable args, string key, float otherwise) => Value(args, key) is object value ? Convert.ToSingle(value) : otherwise;

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = (elapsed - delay) / time;
		if (pingPong)
		{
			t %= 2;
			if (t > 1) t = 2 - t;
		}
		else if (t >= 1)
		{
			t = 1;
			Destroy(this);
		}
		var value = from + (to - from) * Eased(t);
		if (kind == "move") transform.position = value;
		else if (kind == "rotate") transform.eulerAngles = value;
		else transform.localScale = value;
	}

	float Eased(float t)
	{
		const float back = 1.70158f * 1.525f, period = 0.3f, turn = 2 * MathF.PI / period;
		if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
		switch (ease)
		{
			case EaseType.easeInOutExpo:
				return t < 0.5f ? MathF.Pow(2, 20 * t - 10) / 2 : 1 - MathF.Pow(2, 10 - 20 * t) / 2;
			case EaseType.easeInOutBack:
				t *= 2;
				if (t < 1) return t * t * ((back + 1) * t - back) / 2;
				t -= 2;
				return (t * t * ((back + 1) * t + back) + 2) / 2;
			case EaseType.easeOutElastic:
				return MathF.Pow(2, -10 * t) * MathF.Sin((t - period / 4) * turn) + 1;
			case EaseType.easeInElastic:
				return -MathF.Pow(2, 10 * (t - 1)) * MathF.Sin((t - 1 - period / 4) * turn);
			default:
				return t;
		}
	}
}
