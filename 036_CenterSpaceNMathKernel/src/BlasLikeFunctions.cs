/*
 * Declares an empty kernel class implementing the BLAS-like kernel interface.
 */
namespace CenterSpace.NMath.Kernel {
	using System;

	using CenterSpace.NMath.Core;

	
	public class BlasLikeFunctions : IBlasLikeKernel {
	}
}
