/*
 * Configures native convolution tasks through raw task pointers and turns native status codes into
 * exceptions. Both precision setters pass the task handle's pointer with a fixed mode number.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace CenterSpace.NMath.Kernel
{
	using CenterSpace.NMath.Core;
	
	[SuppressUnmanagedCodeSecurity]
	public class Convolution : IConvolutionKernel
	{
		unsafe public virtual void SetPrecisionHigh(IntPtr task)
		{
			Module1.vslConvSetInternalPrecision(task.ToPointer(), 2);
		}

		unsafe public virtual void SetPrecisionLow(IntPtr task)
		{
			Module1.vslConvSetInternalPrecision(task.ToPointer(), 1);
		}

		/// <summary>
		/// A status other than the library's OK constant raises an NMathException that carries the
		/// numeric code.
		/// </summary>
		private static void ProcessStatus(int status) 
		{
			if ( status != Const1.VSL_STATUS_OK ) {
				throw new NMathException(
					String.Format(
						"Convolution Kernel Exception, error code = {0}", status));
			}
		}

		

		#region Binary Modifier

		/// <summary>
		/// These are static, so every instance shares them.
		/// </summary>
		private static int zshape_ = 0;
		private static int yshape_ = 0;

		

		#endregion  // Binary Modifier

		
	}
}
