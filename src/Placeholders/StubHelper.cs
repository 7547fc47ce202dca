/*
 * Declares a class whose static constructor, instance constructor and Prepare method have empty
 * bodies and are all marked NoInlining.
 */
using System.Runtime.CompilerServices;

namespace Placeholders
{
	internal class StubHelper
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Prepare()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StubHelper()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StubHelper()
		{
		}
	}
}
