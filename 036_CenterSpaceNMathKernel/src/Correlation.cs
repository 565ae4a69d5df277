/*
 * Declares a correlation kernel class holding two static integer fields, both zero at start and
 * shared by all instances.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace CenterSpace.NMath.Kernel
{
	using CenterSpace.NMath.Core;

	[SuppressUnmanagedCodeSecurity]
	public class Correlation : ICorrelationKernel
		
	{
		#region Binary Modifier

		private static int zshape_ = 0;
		private static int yshape_ = 0;

		

		
		#endregion  // Binary Modifier
	}
}
