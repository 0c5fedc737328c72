// Stand-in for UnityScript's runtime UnityRuntimeServices: only the late-bound property read that GridUV makes.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				return field.GetValue(target);
			}
			return type.GetProperty(name).GetValue(target);
		}
	}
}
