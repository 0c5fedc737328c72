// Stand-in for the Boo runtime's RuntimeServices: only the late-bound calls that GridUV makes.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object GetSlice(object target, string name, object[] args)
		{
			return ((IList)target)[Convert.ToInt32(args[0])];
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			// This stub handles only division and throws for any other operator, unlike the Boo
			// runtime, which dispatches every binary operator.
			if (operatorName != "op_Division")
			{
				throw new NotSupportedException(operatorName);
			}
			if (lhs is double || rhs is double)
			{
				return Convert.ToDouble(lhs) / Convert.ToDouble(rhs);
			}
			if (lhs is float || rhs is float)
			{
				return Convert.ToSingle(lhs) / Convert.ToSingle(rhs);
			}
			return Convert.ToInt64(lhs) / Convert.ToInt64(rhs);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}
	}
}
