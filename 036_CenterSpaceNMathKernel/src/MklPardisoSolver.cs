using System;
using System.Runtime.InteropServices;

#pragma warning disable 0168

namespace CenterSpace.NMath.Kernel
{
    /// <include file='PardisoSolver.xml' path='doc/class[@name="MklPardisoSolver"]/*' />
    public partial class MklPardisoSolver : Matrix.IMklPardisoSolverKernel, IDisposable
    {
        /// <include file='PardisoSolver.xml' path='doc/member[@name="T:MklPardisoSolver"]/*' />
        public MklPardisoSolver()
        {}

        /// <summary>
        /// Returns a new instance of the <see cref="MklPardisoSolver"/> class.
        /// </summary>
        /// <param name="msgLevel">One of 0 or 1.  0 = no output; 1 = print some statistical
        /// information to stdout.</param>
        /// <param name="matrixType">The nature of the matrix.  Valid entries are
        /// 1,2,-2,3,4,-4, 6, 11, -11, 13, -13.  
        /// <list type="bullet">
        /// <item>1 - real, structurally symmetric</item>
        /// <item>2 - positive-definite</item>
        /// <item>-2 - symmetric indefinite</item>
        /// <item>3 - triangular</item>
        /// <item>4 - Hermitian positive-definite</item>
        /// <item>-4 - Hermitian indefinite</item>
        /// <item>6 - Hermitian</item>
        /// <item>11 - real, nonsymmetric</item>
        /// <item>-11 - same as 11 positive-definite</item>
        /// <item>13 - complex structurally symmetric</item>
        /// <item>-13 - complex, structurally symmetric matrix</item>
        /// </list>
        /// </param>
        /// <returns>a new instance of MklPardisoSolver.</returns>
        public virtual Matrix.IMklPardisoSolverKernel GetInstance( int msgLevel,
                                                                    int matrixType )
        {
            // Each call yields a separate solver instance, which must be disposed on its own.
            return new MklPardisoSolver( msgLevel, matrixType );
        }

        #region IDisposable Members

        private void DisposeNative()
        {
            ReleaseNativeMemory();
        }

        /// <summary>
        /// Free the native memory in which MKL PARDISO layed out various internal
        /// data 
        /// </summary>
        protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            // Both branches release the same native memory, so a call with disposing false still
            // frees PARDISO's working data; no managed resources are handled here.
            if ( disposing )
            {
                ReleaseNativeMemory();
                return;
            }
            ReleaseNativeMemory();
        }

        public void Dispose()
        {
            Dispose( true );
            // Suppressing finalization after the release keeps the runtime from finalizing this
            // instance once its native memory is already freed.
            GC.SuppressFinalize( this );
        }

        #endregion  // IDisposable

        /// <summary>
        /// PARDISO's iparm control array has 64 entries.
        /// </summary>
        private static int iparmSize = 64;
        public int[] Iparm;
        /// <summary>
        /// Pt is PARDISO's opaque internal handle; its contents must stay unchanged between calls
        /// that work on the same factorization.
        /// </summary>
        public unsafe void*[] Pt;
        public int  n_;
        public int Msglvl;
        public int mtype_;
        public int maxfct_;
        /// <summary>
        /// Selects which stored factorization to use, from 1 to maxfct_.
        /// </summary>
        public int mnum_;
    }   // end class MklPardisoSolver
}
