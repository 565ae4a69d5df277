/*
 * Drives native discrete Fourier transform descriptors. Static helpers set configuration values on
 * a descriptor and then commit it, because a setting takes effect only after commit. ProcessStatus
 * converts a failing status into an FFTKernelException that carries the manager's dimension,
 * length, precision and domain. The array setup and teardown helpers work as a pair: setup
 * configures a batch of transforms spaced fftLength apart in pack format, and teardown restores
 * one transform, zero distance and CCS format. An instantiator creates a kernel for each of the
 * four element types.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace CenterSpace.NMath.Kernel
{
	using CenterSpace.NMath.Core;

	[SuppressUnmanagedCodeSecurity]
	public class FFTKernel<P> : IFFTKernel<P>
	{
		/// <summary>
		/// DftiErrorClass checked against the no-error class returns zero for a failing status.
		/// Memory-class failures are then told apart from all other errors so the message names the
		/// cause.
		/// </summary>
		private static void ProcessStatus(int status, IFFTManager manager)
		{
			if ( Module1.DftiErrorClass(status, DftiConstants.DFTI_NO_ERROR) ==
				 0 ) {
				if ( Module1.DftiErrorClass(status, DftiConstants.DFTI_MEMORY_ERROR) !=
					 0 ) {
					throw new FFTKernelException(
						"Memory Error: ", status, manager.Dimension,
						manager.Length, manager.Precision, manager.Domain);
				}
				else {
					throw new FFTKernelException(
						"Internal Error: Please contact support at Center Space.",
						status,
						manager.Dimension, manager.Length, manager.Precision,
						manager.Domain);
				}	
			}
		}

		unsafe static int nmath_dfticommitdescriptor(
			DFTI_DESCRIPTOR *desc_handel) 
		{
			return Module1.DftiCommitDescriptor(desc_handel);
		}

		/// <summary>
		/// Returns only the commit's status, so the descriptor must be committed after all three
		/// settings are applied.
		/// </summary>
		unsafe static int nmath_dfti1darraysetup(
			DFTI_DESCRIPTOR *desc_handel, int fftLength, int number)
		{
			// Set the number of FTTS in the array
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_NUMBER_OF_TRANSFORMS,
					number);
			// Determine the distances between the first points of the next transform
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_INPUT_DISTANCE,
					fftLength);
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_PACKED_FORMAT,
					DftiConstants.DFTI_PACK_FORMAT);
			return Module1.DftiCommitDescriptor(desc_handel);
		}

		unsafe static int nmath_dfti1darrayteardown(
			DFTI_DESCRIPTOR *desc_handel)
		{
			// Set the number of FTTS back to one
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_NUMBER_OF_TRANSFORMS,
					1);
			// Determine the distances between the first points of the next transform
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_INPUT_DISTANCE,
					0);
			Module1.DftiSetValue(
				desc_handel, DFTI_CONFIG_PARAM.DFTI_PACKED_FORMAT,
					DftiConstants.DFTI_CCS_FORMAT);
			return Module1.DftiCommitDescriptor(desc_handel);
		}

		/// <summary>
		/// Both placement helpers recommit the descriptor after changing placement so that the new
		/// mode applies.
		/// </summary>
		unsafe static void SetInPlace(DFTI_DESCRIPTOR *desc_handel)
		{
			Module1.DftiSetValue(
				desc_handel,
				DFTI_CONFIG_PARAM.DFTI_PLACEMENT,
				DftiConstants.DFTI_INPLACE);
			Module1.DftiCommitDescriptor(desc_handel);
		}

		unsafe static void SetOutOfPlace(DFTI_DESCRIPTOR *desc_handel)
		{
			Module1.DftiSetValue(
				desc_handel,
				DFTI_CONFIG_PARAM.DFTI_PLACEMENT,
				DftiConstants.DFTI_NOT_INPLACE);
			Module1.DftiCommitDescriptor(desc_handel);
		}

		
	}
	
	/// <summary>
	/// Each method returns a fresh kernel instance for one element type, so kernels are never
	/// shared between callers.
	/// </summary>
	internal class FFTKernelInstantiator : IFFTKernelInstantiator
	{
		public virtual IFFTKernel<double> CreateDoubleKernel()
		{
			return new FFTKernel<double>();
		}

		public virtual IFFTKernel<DoubleComplex> CreateDoubleComplexKernel()
		{
			return new FFTKernel<DoubleComplex>();
		}

		public virtual IFFTKernel<float> CreateFloatKernel()
		{
			return new FFTKernel<float>();
		}

		public virtual IFFTKernel<FloatComplex> CreateFloatComplexKernel()
		{
			return new FFTKernel<FloatComplex>();
		}

		
	}
}
