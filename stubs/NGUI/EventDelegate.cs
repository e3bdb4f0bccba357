/*
 * Replaces part of NGUI (a paid Unity UI package): a call of a named method on a behaviour, as a
 * tween's finished callback. Written from the callers in src, not from NGUI's code.
 */
using System;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	MonoBehaviour mTarget;
	string mMethodName;

	public EventDelegate (MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	/// <summary>Calls the target's parameterless method of that name, of any visibility, declared in its type or a base.</summary>
	public void Execute ()
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(mMethodName, flags, null, Type.EmptyTypes, null);
			if (m != null) { m.Invoke(mTarget, null); return; }
		}
	}

	public override bool Equals (object obj)
	{
		EventDelegate other = obj as EventDelegate;
		return other != null && ReferenceEquals(other.mTarget, mTarget) && other.mMethodName == mMethodName;
	}

	public override int GetHashCode () { return mMethodName.GetHashCode(); }
}
