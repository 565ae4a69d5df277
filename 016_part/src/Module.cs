/// <summary>
/// Declares static entry points into native code so managed callers can reach BLAS and LAPACK
/// routines in single, double, single-complex and double-complex precision, plus a few Win32 and C
/// runtime functions. The numeric routines follow the Fortran calling convention. Every argument is
/// passed by pointer, even a scalar size, flag or increment, and character options arrive as an
/// sbyte* pointing at one letter. Matrices are column-major with a leading dimension. Most results
/// come back through output pointers, and the LAPACK routines report status in a trailing info
/// integer: zero means success, -k flags bad argument k, and a positive value reports a numerical
/// failure. Many routines work as pairs, where a factorization's overwritten matrix and pivot array
/// must be handed unchanged to the matching solve, inverse or condition-estimate routine. DllMain
/// holds the only managed body and reports success for every notification.
/// </summary>
internal class Module
{
	/// <summary>
	/// Every extern in this class carries the same two attributes. MethodImpl with Unmanaged marks
	/// the body as native code, and PreserveSig passes arguments and the return value exactly as
	/// declared, with no HRESULT-to-exception translation. SuppressUnmanagedCodeSecurity lets the
	/// runtime skip its per-call permission check for unmanaged code. This declaration is the C
	/// runtime's DLL entry point: it initializes runtime library state and then calls the module's
	/// DllMain with the same module handle, reason code and reserved pointer, returning nonzero
	/// when loading may proceed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int _DllMainCRTStartup(void* p0, uint p1, void* p2);

	/// <summary>
	/// Win32 call that suspends the calling thread for at least p0 milliseconds; a value of 0 only
	/// gives up the rest of the current time slice to other ready threads.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// Win32 atomic swap that stores p1 into the int at p0 and returns the value that was there
	/// before, as one indivisible step across threads. With *p0 = 0 and p1 = 1, exactly one of two
	/// racing callers sees 0 returned. p0 must point at memory that does not move during the call,
	/// such as a pinned or native int.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int InterlockedExchange(int* p0, int p1);

	/// <summary>
	/// Win32 call returning the identifier of the calling thread. The value is unique among running
	/// threads but may be reused once a thread ends, so it identifies a thread only during that
	/// thread's lifetime.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern uint GetCurrentThreadId();

	/// <summary>
	/// Estimates the reciprocal condition number of a general single-precision matrix of order p1
	/// from the LU factors sgetrf leaves in p2 (leading dimension p3). p4 must hold the original
	/// matrix's 1-norm or infinity-norm, matching the letter at p0 ('1' or 'O' versus 'I'), so that
	/// norm has to be taken before sgetrf overwrites the matrix. The estimate lands in p5, with p6
	/// needing 4*n floats and p7 n ints of scratch. A result near 0, such as 1e-8, signals a matrix
	/// close to singular.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgecon(sbyte* p0, int* p1, float* p2, int* p3, float* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Solves a triangular system with many right-hand sides in place. Depending on p0 ('L' or
	/// 'R'), it finds X with op(A)*X = alpha*B or X*op(A) = alpha*B, where A at p7 (leading
	/// dimension p8) is upper or lower per p1 and op is chosen by p2 ('N', 'T' or 'C'). p3 = 'U'
	/// treats the diagonal as all ones without reading it. B at p9 is m-by-n (p4, p5) with leading
	/// dimension p10 and is overwritten by X; alpha at p6 scales B first, so alpha = 0 just zeroes
	/// B.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void strsm(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, int* p5, float* p6, float* p7, int* p8, float* p9, int* p10);

	/// <summary>
	/// Solves A*X = B for a square double matrix in one call by LU factorization with partial
	/// pivoting. On return the n-by-n matrix at p2 (order p0, leading dimension p3) holds L and U,
	/// p4 holds n one-based pivot rows, and B at p5 (p1 columns, leading dimension p6) holds X.
	/// Both A and B are overwritten, so callers needing the originals must copy them first. A value
	/// k &gt; 0 at p7 means U(k,k) is exactly zero and no solution was computed; with n = 3 and a
	/// zero second pivot, info is 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgesv(int* p0, int* p1, double* p2, int* p3, int* p4, double* p5, int* p6, int* p7);

	/// <summary>
	/// Copies n = *p0 doubles from x (p1, stride p2) into y (p3, stride p4); with n = 3 and stride
	/// 2 it reads x[0], x[2], x[4]. A negative stride walks the vector from its far end, and n
	/// &lt;= 0 leaves y untouched. Because storage is column-major, a stride equal to the leading
	/// dimension copies one row of a matrix.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dcopy(int* p0, double* p1, int* p2, double* p3, int* p4);

	/// <summary>
	/// Double counterpart of sgecon: it reads the dgetrf LU factors and the original matrix norm at
	/// p4 and writes the reciprocal condition estimate to p5. With anorm 10 and an inverse-norm
	/// estimate of 1e6, the result is 1/(10*1e6) = 1e-7.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgecon(sbyte* p0, int* p1, double* p2, int* p3, double* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Solves a tridiagonal system A*X = B by Gaussian elimination with partial pivoting. It takes
	/// the n-1 subdiagonal values at p2, the n diagonal values at p3 and the n-1 superdiagonal
	/// values at p4 instead of a full matrix; for n = 4 the sub and super arrays hold 3 values
	/// each. All three arrays are overwritten by factor data, and B at p5 (p1 columns, leading
	/// dimension p6) is overwritten by the solution. A value k &gt; 0 at p7 means U(k,k) is exactly
	/// zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgtsv(int* p0, int* p1, double* p2, double* p3, double* p4, double* p5, int* p6, int* p7);

	/// <summary>
	/// Computes A = Q*R for the m-by-n matrix at p2 (p0 rows, p1 columns, leading dimension p3). R
	/// replaces the upper triangle, while the Householder vectors that define Q stay below the
	/// diagonal, with their min(m,n) scalar factors in p4; dormqr and dorgqr expect exactly this
	/// packed form. p5 and p6 are the workspace and its length. Passing -1 in p6 only writes the
	/// optimal size into p5[0], so the pattern is query, allocate, then call again.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgeqrf(int* p0, int* p1, double* p2, int* p3, double* p4, double* p5, int* p6, int* p7);

	/// <summary>
	/// Multiplies the m-by-n matrix C at p8 (leading dimension p9) by Q or Q^T from a dgeqrf result
	/// without forming Q. p0 'L' or 'R' places Q on the left or right, and p1 'N' or 'T' picks Q or
	/// its transpose. p4 is the number k of reflectors, p5 and p6 are the factored matrix and its
	/// leading dimension, p7 is its tau array, and C is overwritten. A least-squares solve takes
	/// Q^T*b with 'L','T' and then a triangular solve with R.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dormqr(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, double* p5, int* p6, double* p7, double* p8, int* p9, double* p10, int* p11, int* p12);

	/// <summary>
	/// Double counterpart of strsm with the same argument order. Solving L*X = B with a unit lower
	/// triangular L uses p0 'L', p1 'L', p2 'N', p3 'U', which is the forward-substitution half of
	/// an LU solve. The back-substitution half is the same call with 'U','N','N' on U.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtrsm(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, int* p5, double* p6, double* p7, int* p8, double* p9, int* p10);

	/// <summary>
	/// Solves overdetermined or underdetermined full-rank systems through a QR or LQ factorization
	/// of A (p4, m = p1 rows, n = p2 columns, leading dimension p5); p0 'T' uses A^T. B at p6 needs
	/// leading dimension p7 &gt;= max(m, n), because it enters with m rows and leaves with n
	/// solution rows. For a 5-by-3 fit, the first 3 rows of each column are the coefficients, and
	/// the squares of rows 4 and 5 sum to the residual. A value k &gt; 0 at p10 means the
	/// triangular factor has a zero on its diagonal, so A is not of full rank.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgels(sbyte* p0, int* p1, int* p2, int* p3, double* p4, int* p5, double* p6, int* p7, double* p8, int* p9, int* p10);

	/// <summary>
	/// Double complex counterpart of sgecon on zgetrf factors. The norm at p4 and the result at p5
	/// are real doubles; p6 needs 2*n complex entries and p7 2*n doubles of scratch. Each
	/// _MKL_Complex16 holds a real and an imaginary double.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgecon(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, double* p4, double* p5, _MKL_Complex16* p6, double* p7, int* p8);

	/// <summary>
	/// Double complex strsm. Here p2 = 'C' applies the conjugate transpose, unlike 'T', which
	/// transposes without conjugating. Alpha at p6 is complex, so alpha = (1, 0) leaves B unscaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztrsm(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, int* p5, _MKL_Complex16* p6, _MKL_Complex16* p7, int* p8, _MKL_Complex16* p9, int* p10);

	/// <summary>
	/// Single complex counterpart of zgecon: the norm and the estimate are floats, and scratch is
	/// 2*n _MKL_Complex8 entries at p6 and 2*n floats at p7. The letter at p0 must agree with the
	/// norm that p4 was computed in.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgecon(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3, float* p4, float* p5, _MKL_Complex8* p6, float* p7, int* p8);

	/// <summary>
	/// Single complex strsm with a complex alpha. The triangular matrix is read only on the side of
	/// the diagonal named by p1, so the other triangle may hold unrelated data.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctrsm(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, int* p5, _MKL_Complex8* p6, _MKL_Complex8* p7, int* p8, _MKL_Complex8* p9, int* p10);

	/// <summary>
	/// Unconjugated complex dot product, the sum of x[i]*y[i] over n = *p1 entries of x (p2, stride
	/// p3) and y (p4, stride p5). The result is written to p0 rather than returned. With x = (0,1)
	/// and y = (0,1), i*i gives (-1, 0).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zdotu(_MKL_Complex16* p0, int* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, int* p5);

	/// <summary>
	/// Single complex counterpart of zdotu, with the result written to p0 as an _MKL_Complex8 and
	/// no conjugation. For x = (1,2) and y = (3,4) the product is (1*3 - 2*4, 1*4 + 2*3) = (-5,
	/// 10).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cdotu(_MKL_Complex8* p0, int* p1, _MKL_Complex8* p2, int* p3, _MKL_Complex8* p4, int* p5);

	/// <summary>
	/// Float copy of n = *p0 entries with the same stride rules as dcopy. y needs room for 1 +
	/// (n-1)*|incy| floats, for example 7 floats when n = 4 and the stride is 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void scopy(int* p0, float* p1, int* p2, float* p3, int* p4);

	/// <summary>
	/// Computes y = alpha*x + y in place, with alpha at p1, x at p2 (stride p3) and y at p4 (stride
	/// p5). With alpha = 2, x = (1,2) and y = (10,20), y becomes (12,24). When alpha = 0 or n &lt;=
	/// 0, y keeps its values.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void saxpy(int* p0, float* p1, float* p2, int* p3, float* p4, int* p5);

	/// <summary>
	/// Scales n = *p0 floats of x (p2, stride p3) in place by the float at p1, so alpha = 0.5 turns
	/// (4, 6) into (2, 3).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sscal(int* p0, float* p1, float* p2, int* p3);

	/// <summary>
	/// Returns the sum of x[i]*y[i] directly as a float, over n = *p0 entries of x (p1, stride p2)
	/// and y (p3, stride p4); for example, (1,2,3)·(4,5,6) = 32.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe float sdot(int* p0, float* p1, int* p2, float* p3, int* p4);

	/// <summary>
	/// Returns the one-based position of the first float with the largest absolute value, so x =
	/// (1, -5, 3) gives 2, not 1; a C# caller must subtract 1 to index an array. n &lt;= 0 returns
	/// 0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int isamax(int* p0, float* p1, int* p2);

	/// <summary>
	/// Companion of isamax that returns the one-based position of the smallest absolute value; x =
	/// (4, -1, 3) gives 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int isamin(int* p0, float* p1, int* p2);

	/// <summary>
	/// Returns the sum of absolute values of n floats; (1, -2, 3) gives 6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe float sasum(int* p0, float* p1, int* p2);

	/// <summary>
	/// Double counterpart of saxpy, computing y = alpha*x + y. With alpha = -1 and y holding b, it
	/// computes b - x in place, for example a residual b - A*x once A*x is stored in x.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void daxpy(int* p0, double* p1, double* p2, int* p3, double* p4, int* p5);

	/// <summary>
	/// Double counterpart of sscal. Multiplying by the reciprocal of a vector's length normalizes
	/// it in place; (3, 4) times 0.2 gives (0.6, 0.8).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dscal(int* p0, double* p1, double* p2, int* p3);

	/// <summary>
	/// Double dot product returned directly. When x and y are the same pointer and stride, it
	/// yields the squared Euclidean length; (3, 4) gives 25.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe double ddot(int* p0, double* p1, int* p2, double* p3, int* p4);

	/// <summary>
	/// Double counterpart of isamax: the one-based index of the first largest |x[i]|. Ties keep the
	/// earlier index, so (2, -2) gives 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int idamax(int* p0, double* p1, int* p2);

	/// <summary>
	/// One-based index of the smallest |x[i]| among doubles; (0.5, -0.1, 2) gives 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int idamin(int* p0, double* p1, int* p2);

	/// <summary>
	/// Sum of |x[i]| over doubles. Over one column of a matrix it gives that column's absolute sum,
	/// and the 1-norm that the condition routines expect is the largest of these sums across
	/// columns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe double dasum(int* p0, double* p1, int* p2);

	/// <summary>
	/// Copies n single complex values with dcopy's stride rules. Strides count whole _MKL_Complex8
	/// elements, so stride 2 skips one complex value (8 bytes), not one float.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ccopy(int* p0, _MKL_Complex8* p1, int* p2, _MKL_Complex8* p3, int* p4);

	/// <summary>
	/// Single complex y = alpha*x + y with a complex alpha at p1. Alpha = (0, 1) rotates each x by
	/// 90 degrees before adding, turning x = (1, 0) into (0, 1).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void caxpy(int* p0, _MKL_Complex8* p1, _MKL_Complex8* p2, int* p3, _MKL_Complex8* p4, int* p5);

	/// <summary>
	/// Scales single complex x by the real float at p1, applying it to both parts: 3 times (1, 2)
	/// gives (3, 6).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void csscal(int* p0, float* p1, _MKL_Complex8* p2, int* p3);

	/// <summary>
	/// Conjugated dot product, the sum of conj(x[i])*y[i], written to p0. With x = (0,1) and y =
	/// (0,1) it gives (1, 0), where cdotu would give (-1, 0). When x equals y, it yields the
	/// squared length as a value with zero imaginary part.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cdotc(_MKL_Complex8* p0, int* p1, _MKL_Complex8* p2, int* p3, _MKL_Complex8* p4, int* p5);

	/// <summary>
	/// One-based index of the single complex entry with the largest |re| + |im|, not the largest
	/// true modulus. (3, 0) scores 3 and (2, 2) scores 4, so x = ((3,0), (2,2)) gives 2 even though
	/// (3,0) has the larger modulus.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int icamax(int* p0, _MKL_Complex8* p1, int* p2);

	/// <summary>
	/// One-based index of the smallest |re| + |im| among single complex values; ((1,1), (0,3))
	/// gives 1, because 2 &lt; 3.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int icamin(int* p0, _MKL_Complex8* p1, int* p2);

	/// <summary>
	/// Returns, as a float, the sum of |re| + |im| over n single complex values; ((1,-2), (3,4))
	/// gives 10.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe float scasum(int* p0, _MKL_Complex8* p1, int* p2);

	/// <summary>
	/// Double complex copy in which each stride step moves one 16-byte _MKL_Complex16.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zcopy(int* p0, _MKL_Complex16* p1, int* p2, _MKL_Complex16* p3, int* p4);

	/// <summary>
	/// Double complex y = alpha*x + y. Alpha = (2, 0) doubles x before adding, and alpha = (0, 0)
	/// leaves y unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zaxpy(int* p0, _MKL_Complex16* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, int* p5);

	/// <summary>
	/// Scales double complex x by the real double at p1; multiplying by -1 negates both parts, so
	/// (1, -2) becomes (-1, 2).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zdscal(int* p0, double* p1, _MKL_Complex16* p2, int* p3);

	/// <summary>
	/// Double complex conjugated dot product written to p0; conj((1,2))*(1,2) = (5, 0), the squared
	/// modulus.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zdotc(_MKL_Complex16* p0, int* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, int* p5);

	/// <summary>
	/// One-based index of the largest |re| + |im| among double complex entries; ((0,-4), (3,3))
	/// gives 2, because 6 &gt; 4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int izamax(int* p0, _MKL_Complex16* p1, int* p2);

	/// <summary>
	/// One-based index of the smallest |re| + |im| among double complex entries; ((2,0), (1,0.5))
	/// gives 2, because 1.5 &lt; 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int izamin(int* p0, _MKL_Complex16* p1, int* p2);

	/// <summary>
	/// Returns, as a double, the sum of |re| + |im| over double complex entries, for example 10 for
	/// ((1,-2), (3,4)). This is not the sum of moduli, which would be about 7.24.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe double dzasum(int* p0, _MKL_Complex16* p1, int* p2);

	/// <summary>
	/// Computes C = alpha*op(A)*op(B) + beta*C for floats. p0 and p1 choose 'N' or 'T' for A and B,
	/// op(A) is m-by-k and op(B) is k-by-n, with m, n and k at p2, p3 and p4. A is at p6 (leading
	/// dimension p7), B at p8 (p9) and C at p11 (p12). When beta at p10 is 0, C's old contents are
	/// not read, so C may be uninitialized. With 'T', A is stored k-by-m, so its leading dimension
	/// must be at least k, not m.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgemm(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, float* p5, float* p6, int* p7, float* p8, int* p9, float* p10, float* p11, int* p12);

	/// <summary>
	/// Computes y = alpha*op(A)*x + beta*y for an m-by-n float matrix (p1, p2) at p4 with leading
	/// dimension p5. With p0 'N', x has length n and y length m; 'T' swaps those lengths. Element
	/// (i, j), zero-based, sits at p4[i + j*lda], so with lda = 4 entry (2, 1) is p4[6].
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgemv(sbyte* p0, int* p1, int* p2, float* p3, float* p4, int* p5, float* p6, int* p7, float* p8, float* p9, int* p10);

	/// <summary>
	/// Factors the m-by-n float matrix at p2 (leading dimension p3) in place as P*L*U with partial
	/// pivoting. L is unit lower triangular and stored below the diagonal, U sits on and above it,
	/// and p4 receives min(m,n) one-based row swaps. A value k &gt; 0 at p5 means U(k,k) is exactly
	/// zero; the factorization still completes, but solving or inverting with it would divide by
	/// zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgetrf(int* p0, int* p1, float* p2, int* p3, int* p4, int* p5);

	/// <summary>
	/// Solves op(A)*X = B using the LU factors and pivots from sgetrf, which must be passed
	/// unchanged. p3 and p4 are the factored matrix and its leading dimension, p5 is the pivot
	/// array, and p6 and p7 are the right-hand sides, which are overwritten with X. Factoring once
	/// and then calling this for each batch of p2 columns avoids repeating the factorization. p0
	/// 'T' solves with the transpose using the same factors.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgetrs(sbyte* p0, int* p1, int* p2, float* p3, int* p4, int* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Overwrites the sgetrf factors at p1 with the inverse of the original matrix, using the
	/// pivots at p3. The workspace at p4 holds p5 floats and needs at least n; p5 = -1 only reports
	/// the best size in p4[0]. A value k &gt; 0 at p6 means U(k,k) is zero and no inverse exists.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgetri(int* p0, float* p1, int* p2, int* p3, float* p4, int* p5, int* p6);

	/// <summary>
	/// Finds minimum-norm least-squares solutions for a possibly rank-deficient A (p3, m = p0 by n
	/// = p1, leading dimension p4) using QR with column pivoting. The effective rank, written to
	/// p9, is the size of the largest leading triangle of R whose estimated condition number stays
	/// below 1/rcond, with rcond at p8. p7 must hold n ints: a nonzero entry pins that column to
	/// the front, and zero leaves it free. B at p5 needs leading dimension p6 &gt;= max(m, n).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgelsy(int* p0, int* p1, int* p2, float* p3, int* p4, float* p5, int* p6, int* p7, float* p8, int* p9, float* p10, int* p11, int* p12);

	/// <summary>
	/// Double sgemm with the same argument order. Multiplying a 2-by-3 A by a 3-by-4 B uses m = 2,
	/// n = 4, k = 3, with both transposes 'N', and needs lda &gt;= 2, ldb &gt;= 3 and ldc &gt;= 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgemm(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, double* p5, double* p6, int* p7, double* p8, int* p9, double* p10, double* p11, int* p12);

	/// <summary>
	/// Double sgemv. With beta = 1 at p7, the product is added to y, so repeated calls accumulate;
	/// beta = 0 overwrites y without reading it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgemv(sbyte* p0, int* p1, int* p2, double* p3, double* p4, int* p5, double* p6, int* p7, double* p8, double* p9, int* p10);

	/// <summary>
	/// Double counterpart of sgetrf. Each pivot entry p4[i] names the row that row i was swapped
	/// with, applied in order. So p4 = (3, 3, 3) on a 3-by-3 matrix means rows 1 and 3 swap, then
	/// rows 2 and 3 swap, and row 3 stays in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgetrf(int* p0, int* p1, double* p2, int* p3, int* p4, int* p5);

	/// <summary>
	/// Double counterpart of sgetrs. The factored matrix must come from dgetrf on the same n. A
	/// value at p8 below zero reports a bad argument; this routine does not detect singularity
	/// itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgetrs(sbyte* p0, int* p1, int* p2, double* p3, int* p4, int* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of sgetri. When only A^-1*b is needed, dgetrs on the same factors gives
	/// it without forming the inverse.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgetri(int* p0, double* p1, int* p2, int* p3, double* p4, int* p5, int* p6);

	/// <summary>
	/// Double counterpart of sgelsy. On return, p7 records the permutation: if entry j holds k,
	/// column j of A*P was column k of A. Comparing the rank at p9 with min(m, n) shows whether A
	/// has dependent columns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgelsy(int* p0, int* p1, int* p2, double* p3, int* p4, double* p5, int* p6, int* p7, double* p8, int* p9, double* p10, int* p11, int* p12);

	/// <summary>
	/// Scales double complex x in place by the complex value at p1; (0, 1) times (1, 0) gives (0,
	/// 1).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zscal(int* p0, _MKL_Complex16* p1, _MKL_Complex16* p2, int* p3);

	/// <summary>
	/// Double complex sgemm. p0 and p1 also accept 'C' for the conjugate transpose, so the Gram
	/// matrix A^H*A uses 'C','N' with A passed for both operands.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgemm(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, int* p9, _MKL_Complex16* p10, _MKL_Complex16* p11, int* p12);

	/// <summary>
	/// Double complex sgemv with complex alpha and beta. 'C' at p0 multiplies by A^H, conjugating
	/// each element as it is read while leaving A unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgemv(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, _MKL_Complex16* p9, int* p10);

	/// <summary>
	/// Double complex LU factorization in place, with the same pivot and info conventions as
	/// sgetrf. An m-by-n input with m &gt; n yields n pivots, one per column.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgetrf(int* p0, int* p1, _MKL_Complex16* p2, int* p3, int* p4, int* p5);

	/// <summary>
	/// Double complex solve with zgetrf factors. p0 'C' solves A^H*X = B and 'T' solves A^T*X = B;
	/// both reuse the same factorization.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgetrs(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, int* p5, _MKL_Complex16* p6, int* p7, int* p8);

	/// <summary>
	/// Double complex inverse from zgetrf factors, overwriting p1. The workspace at p4 holds p5
	/// complex entries, and a size query with p5 = -1 returns the optimal count in the real part of
	/// p4[0].
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgetri(int* p0, _MKL_Complex16* p1, int* p2, int* p3, _MKL_Complex16* p4, int* p5, int* p6);

	/// <summary>
	/// Double complex rank-revealing least squares. Compared with sgelsy, it adds a real workspace
	/// of 2*n doubles at p12, while rcond at p8 stays real.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgelsy(int* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, _MKL_Complex16* p5, int* p6, int* p7, double* p8, int* p9, _MKL_Complex16* p10, int* p11, double* p12, int* p13);

	/// <summary>
	/// Scales single complex x by the complex value at p1; (1,1) times (1,1) gives (0, 2).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cscal(int* p0, _MKL_Complex8* p1, _MKL_Complex8* p2, int* p3);

	/// <summary>
	/// Single complex sgemm with complex alpha and beta. Beta = (0, 0) skips reading C, and beta =
	/// (1, 0) accumulates into it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgemm(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, int* p9, _MKL_Complex8* p10, _MKL_Complex8* p11, int* p12);

	/// <summary>
	/// Single complex sgemv. With 'N', x has n entries and y has m; with 'T' or 'C', it reads m
	/// entries of x and writes n of y.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgemv(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, _MKL_Complex8* p9, int* p10);

	/// <summary>
	/// Single complex LU factorization in place. A value k &gt; 0 at p5 flags an exact zero pivot
	/// in column k; the factors can still be inspected, but solving with them is not possible.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgetrf(int* p0, int* p1, _MKL_Complex8* p2, int* p3, int* p4, int* p5);

	/// <summary>
	/// Single complex solve with cgetrf factors and pivots, overwriting the p2 right-hand-side
	/// columns at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgetrs(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, int* p5, _MKL_Complex8* p6, int* p7, int* p8);

	/// <summary>
	/// Single complex inverse from cgetrf factors, computed in place at p1, with a workspace of p5
	/// complex entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgetri(int* p0, _MKL_Complex8* p1, int* p2, int* p3, _MKL_Complex8* p4, int* p5, int* p6);

	/// <summary>
	/// Single complex rank-revealing least squares, with a real rcond at p8 and 2*n floats of real
	/// workspace at p12.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgelsy(int* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, _MKL_Complex8* p5, int* p6, int* p7, float* p8, int* p9, _MKL_Complex8* p10, int* p11, float* p12, int* p13);

	/// <summary>
	/// Computes eigenvalues and, optionally, left and right eigenvectors of a real n-by-n matrix
	/// (p4, p5, leading dimension p6), which it overwrites. p0 ('N', 'P', 'S' or 'B') chooses
	/// balancing, and p3 chooses condition numbers. Real and imaginary parts come back separately
	/// in p7 and p8; a complex conjugate pair occupies two consecutive slots, positive imaginary
	/// part first. Vectors go to p9 and p11. Balancing data returns in p13, p14 and p15, the
	/// balanced norm in p16, and reciprocal condition numbers in p17 and p18.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgeevx(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, float* p5, int* p6, float* p7, float* p8, float* p9, int* p10, float* p11, int* p12, int* p13, int* p14, float* p15, float* p16, float* p17, float* p18, float* p19, int* p20, int* p21, int* p22);

	/// <summary>
	/// Undoes balancing on eigenvectors in place, using the ilo (p3), ihi (p4) and scale array (p5)
	/// recorded when balancing, over the p6 columns at p7 (leading dimension p8). p0 must name the
	/// same balancing job that produced those values. p1 'R' or 'L' selects right or left
	/// eigenvectors, which are scaled inversely to each other.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgebak(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, float* p5, int* p6, float* p7, int* p8, int* p9);

	/// <summary>
	/// Finds selected eigenvalues, and eigenvectors when p0 is 'V', of a real symmetric matrix
	/// stored packed at p4. p1 'A' takes all of them, 'V' those in the interval (vl, vu] given at
	/// p5 and p6, and 'I' the il-th through iu-th smallest, with one-based il and iu at p7 and p8.
	/// The count found goes to p10, the values in ascending order to p11, and the vectors to p12
	/// (leading dimension p13), so z needs that many columns, n for 'A'. The packed array is
	/// destroyed. When info &gt; 0, p16 lists the eigenvectors that failed to converge.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sspevx(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, float* p4, float* p5, float* p6, int* p7, int* p8, float* p9, int* p10, float* p11, float* p12, int* p13, float* p14, int* p15, int* p16, int* p17);

	/// <summary>
	/// Overwrites x (p5, stride p6) with op(A)*x for an n-by-n triangular float matrix packed
	/// column by column at p4. The packed array holds n*(n+1)/2 values, which is 10 floats for n =
	/// 4. p3 is n, and p2 'U' treats the diagonal as ones.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void stpmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, float* p4, float* p5, int* p6);

	/// <summary>
	/// Computes y = alpha*A*x + beta*y for a symmetric float matrix given by one packed triangle at
	/// p3, upper or lower per p0. Only n*(n+1)/2 values are read; the other triangle is implied by
	/// symmetry.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sspmv(sbyte* p0, int* p1, float* p2, float* p3, float* p4, int* p5, float* p6, float* p7, int* p8);

	/// <summary>
	/// Band matrix-vector product y = alpha*op(A)*x + beta*y for an m-by-n float matrix with kl =
	/// p3 subdiagonals and ku = p4 superdiagonals, stored in band form at p6. Column j of A maps to
	/// column j of the band array, and entry (i, j) sits at row ku + i - j (zero-based). The lda at
	/// p7 must therefore be at least kl + ku + 1; a tridiagonal matrix needs lda &gt;= 3.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgbmv(sbyte* p0, int* p1, int* p2, int* p3, int* p4, float* p5, float* p6, int* p7, float* p8, int* p9, float* p10, float* p11, int* p12);

	/// <summary>
	/// Symmetric band product y = alpha*A*x + beta*y, with k = p2 off-diagonals stored for one
	/// triangle at p4. The lda at p5 must be at least k + 1, and with p0 'U' the diagonal occupies
	/// the last of those rows.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ssbmv(sbyte* p0, int* p1, int* p2, float* p3, float* p4, int* p5, float* p6, int* p7, float* p8, float* p9, int* p10);

	/// <summary>
	/// LU-factors a general tridiagonal float matrix in place. The subdiagonal at p1 (n-1 values),
	/// the diagonal at p2 (n values) and the superdiagonal at p3 (n-1 values) are overwritten. p4
	/// receives the n-2 values of second-superdiagonal fill-in created by row swaps, and the pivots
	/// go to p5. Together, these arrays are what sgttrs and sgtcon consume. A value k &gt; 0 at p6
	/// means U(k,k) is exactly zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgttrf(int* p0, float* p1, float* p2, float* p3, float* p4, int* p5, int* p6);

	/// <summary>
	/// Solves op(A)*X = B using the sgttrf output, passed at p3 to p7 in the order it was produced.
	/// The p2 columns of B at p8 (leading dimension p9) are overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgttrs(sbyte* p0, int* p1, int* p2, float* p3, float* p4, float* p5, float* p6, int* p7, float* p8, int* p9, int* p10);

	/// <summary>
	/// Reciprocal condition estimate for a tridiagonal matrix from its sgttrf factors, written to
	/// p8. The anorm at p7 must be the 1-norm or infinity-norm of the original tridiagonal matrix,
	/// computed before factoring. Scratch is 2*n floats at p9 and n ints at p10.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgtcon(sbyte* p0, int* p1, float* p2, float* p3, float* p4, float* p5, int* p6, float* p7, float* p8, float* p9, int* p10, int* p11);

	/// <summary>
	/// Factors a symmetric positive definite tridiagonal float matrix as L*D*L^T in place, without
	/// pivoting. The n diagonal values at p1 become D, and the n-1 off-diagonal values at p2 become
	/// L's subdiagonal. A value k &lt; n at p3 means the leading minor of order k is not positive
	/// definite and factoring stopped; k = n means it finished but D(n) is not positive.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spttrf(int* p0, float* p1, float* p2, int* p3);

	/// <summary>
	/// Solves A*X = B from the spttrf factors d (p2) and e (p3), overwriting the p1 columns of B at
	/// p4. Each solve is one forward and one backward sweep of length n.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spttrs(int* p0, int* p1, float* p2, float* p3, float* p4, int* p5, int* p6);

	/// <summary>
	/// Computes the reciprocal 1-norm condition number of a positive definite tridiagonal matrix
	/// from spttrf's d and e, given the original 1-norm at p3. The result goes to p4, with n floats
	/// of scratch at p5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sptcon(int* p0, float* p1, float* p2, float* p3, float* p4, float* p5, int* p6);

	/// <summary>
	/// Cholesky factorization of a symmetric positive definite float matrix in packed storage (p2,
	/// n*(n+1)/2 values), overwritten with U^T*U factors for p0 'U' or L*L^T for 'L'. A value k
	/// &gt; 0 at p3 means the leading minor of order k is not positive definite. A negative
	/// diagonal entry in row 2 therefore fails with k = 2 or earlier.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spptrf(sbyte* p0, int* p1, float* p2, int* p3);

	/// <summary>
	/// Solves A*X = B with the packed Cholesky factor from spptrf. p0 must name the same triangle
	/// used when factoring, because the packed layout differs between 'U' and 'L'.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spptrs(sbyte* p0, int* p1, int* p2, float* p3, float* p4, int* p5, int* p6);

	/// <summary>
	/// Reciprocal 1-norm condition estimate for a packed positive definite matrix from its spptrf
	/// factor, with the original 1-norm at p3. Scratch is 3*n floats at p5 and n ints at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sppcon(sbyte* p0, int* p1, float* p2, float* p3, float* p4, float* p5, int* p6, int* p7);

	/// <summary>
	/// Factors a symmetric, possibly indefinite float matrix in packed form with diagonal pivoting,
	/// writing U*D*U^T or L*D*L^T in place, where D has 1-by-1 and 2-by-2 blocks. In the pivot
	/// array at p3, a positive entry marks a 1-by-1 block, and two equal negative entries mark the
	/// rows of a 2-by-2 block. A value k &gt; 0 at p4 means D(k,k) is exactly zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ssptrf(sbyte* p0, int* p1, float* p2, int* p3, int* p4);

	/// <summary>
	/// Solves A*X = B using ssptrf's packed factor and pivot array, both unchanged, and overwrites
	/// the p2 columns of B at p5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ssptrs(sbyte* p0, int* p1, int* p2, float* p3, int* p4, float* p5, int* p6, int* p7);

	/// <summary>
	/// Replaces the packed Cholesky factor from spptrf with the inverse of the original matrix,
	/// packed the same way. The call order is spptrf, then spptri, on the same array with the same
	/// triangle letter. A value k &gt; 0 at p3 means the factor has a zero diagonal entry.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spptri(sbyte* p0, int* p1, float* p2, int* p3);

	/// <summary>
	/// Reciprocal condition estimate for a packed symmetric matrix from ssptrf's factor and pivots,
	/// with the original 1-norm at p4. Scratch is 2*n floats and n ints.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sspcon(sbyte* p0, int* p1, float* p2, int* p3, float* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Inverts a packed symmetric matrix in place from ssptrf's factor and pivots, using n floats
	/// of scratch at p4. A value k &gt; 0 means D(k,k) is zero, so no inverse exists.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ssptri(sbyte* p0, int* p1, float* p2, int* p3, float* p4, int* p5);

	/// <summary>
	/// LU-factors an m-by-n band float matrix with kl (p2) subdiagonals and ku (p3) superdiagonals,
	/// stored at p4. Row swaps widen the upper band to kl + ku, so the band array needs ldab (p5)
	/// &gt;= 2*kl + ku + 1. The input must start at zero-based row kl, leaving the first kl rows
	/// free for fill-in; kl = 1 and ku = 2 need ldab &gt;= 5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgbtrf(int* p0, int* p1, int* p2, int* p3, float* p4, int* p5, int* p6, int* p7);

	/// <summary>
	/// Solves op(A)*X = B with sgbtrf's band factors and pivots. The kl, ku and ldab values must
	/// match those used when factoring.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgbtrs(sbyte* p0, int* p1, int* p2, int* p3, int* p4, float* p5, int* p6, int* p7, float* p8, int* p9, int* p10);

	/// <summary>
	/// Reciprocal condition estimate for a band matrix from sgbtrf's output, given the original
	/// matrix's 1-norm or infinity-norm at p7, as chosen by p0. Scratch is 3*n floats and n ints.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgbcon(sbyte* p0, int* p1, int* p2, int* p3, float* p4, int* p5, int* p6, float* p7, float* p8, float* p9, int* p10, int* p11);

	/// <summary>
	/// Cholesky factorization of a symmetric positive definite band float matrix with kd = p2
	/// off-diagonals, stored for one triangle at p3 and overwritten in place. The ldab at p4 must
	/// be at least kd + 1. No fill-in occurs outside the band, so no extra rows are needed as they
	/// are for sgbtrf.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spbtrf(sbyte* p0, int* p1, int* p2, float* p3, int* p4, int* p5);

	/// <summary>
	/// Solves A*X = B with spbtrf's band Cholesky factor, overwriting the p3 right-hand-side
	/// columns at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spbtrs(sbyte* p0, int* p1, int* p2, int* p3, float* p4, int* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Reciprocal 1-norm condition estimate for a symmetric positive definite matrix from a
	/// full-storage Cholesky factor at p2, given the original 1-norm at p4. Scratch is 3*n floats
	/// and n ints.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spocon(sbyte* p0, int* p1, float* p2, int* p3, float* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Overwrites x (p6, stride p7) with op(A)*x for an n-by-n triangular float matrix at p4,
	/// stored in full with leading dimension p5. Entries in the unused triangle are never read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void strmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, float* p4, int* p5, float* p6, int* p7);

	/// <summary>
	/// Float QR factorization with the same layout as dgeqrf: R on and above the diagonal,
	/// Householder vectors below it, and min(m, n) scalars in p4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgeqrf(int* p0, int* p1, float* p2, int* p3, float* p4, float* p5, int* p6, int* p7);

	/// <summary>
	/// QR factorization with column pivoting, A*P = Q*R. At each step the remaining column of
	/// largest norm moves forward, so R's diagonal magnitudes do not increase, which exposes the
	/// numerical rank. p4 holds n ints: a nonzero input entry pins that column to the front, and on
	/// output entry j gives the one-based original column that ended at position j.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgeqp3(int* p0, int* p1, float* p2, int* p3, int* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Float dormqr that applies Q or Q^T from sgeqrf or sgeqp3 to C without forming Q. With p0
	/// 'L', C has m = p2 rows, matching the row count of the factored matrix.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sormqr(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, float* p5, int* p6, float* p7, float* p8, int* p9, float* p10, int* p11, int* p12);

	/// <summary>
	/// Builds the first n = p1 columns of Q explicitly, in place at p3, from sgeqrf's Householder
	/// vectors, using k = p2 reflectors. It requires m &gt;= n &gt;= k, so a 5-by-3 factorization
	/// gives a 5-by-3 Q with orthonormal columns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sorgqr(int* p0, int* p1, int* p2, float* p3, int* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Singular value decomposition A = U*S*V^T by divide and conquer, with the min(m,n) singular
	/// values in descending order at p5. p0 'A', 'S', 'O' or 'N' chooses full vectors, thin
	/// vectors, overwriting A, or no vectors; the rows of V^T go to p8. The integer scratch at p12
	/// needs 8*min(m,n) ints, which is 24 for a 3-column matrix. A value greater than 0 at p13
	/// means the iteration did not converge.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgesdd(sbyte* p0, int* p1, int* p2, float* p3, int* p4, float* p5, float* p6, int* p7, float* p8, int* p9, float* p10, int* p11, int* p12, int* p13);

	/// <summary>
	/// SVD by QR iteration, with separate choices for U (p0) and V^T (p1) among 'A', 'S', 'O' and
	/// 'N', except that both cannot be 'O'. Singular values go to p6 in descending order. When info
	/// &gt; 0, p11 holds the unconverged superdiagonal values from its second element onward.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void sgesvd(sbyte* p0, sbyte* p1, int* p2, int* p3, float* p4, int* p5, float* p6, float* p7, int* p8, float* p9, int* p10, float* p11, int* p12, int* p13);

	/// <summary>
	/// Solves op(A)*X = B for a packed triangular float matrix at p5, overwriting the p4 columns of
	/// B at p6. A value k &gt; 0 at p8 means A(k,k) is exactly zero and no solution was computed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void stptrs(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, int* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Reciprocal condition estimate of a packed triangular float matrix in the 1-norm or
	/// infinity-norm, as chosen by p0. No separate norm is passed because the matrix itself is
	/// available. Scratch is 3*n floats and n ints.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void stpcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, float* p4, float* p5, float* p6, int* p7, int* p8);

	/// <summary>
	/// Inverts a packed triangular float matrix in place; p1 'U' keeps the unit diagonal implicit.
	/// A value k &gt; 0 at p4 means A(k,k) is zero and the matrix is singular.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void stptri(sbyte* p0, sbyte* p1, int* p2, float* p3, int* p4);

	/// <summary>
	/// Reciprocal condition estimate for a triangular float matrix in full storage (p4, leading
	/// dimension p5), written to p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void strcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, float* p4, int* p5, float* p6, float* p7, int* p8, int* p9);

	/// <summary>
	/// Reciprocal 1-norm condition estimate for a positive definite band matrix from spbtrf's
	/// factor, with the original 1-norm at p5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void spbcon(sbyte* p0, int* p1, int* p2, float* p3, int* p4, float* p5, float* p6, float* p7, int* p8, int* p9);

	/// <summary>
	/// Double counterpart of stpmv. In upper packed storage, zero-based entry (i, j) with i &lt;= j
	/// is at index i + j*(j+1)/2, so entry (1, 2) of a 3-by-3 matrix is element 4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtpmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, double* p4, double* p5, int* p6);

	/// <summary>
	/// Double counterpart of sspmv. In lower packed storage, zero-based entry (i, j) with i &gt;= j
	/// is at index i + j*(2n - j - 1)/2, so entry (2, 1) of a 3-by-3 matrix is element 4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dspmv(sbyte* p0, int* p1, double* p2, double* p3, double* p4, int* p5, double* p6, double* p7, int* p8);

	/// <summary>
	/// Double counterpart of sgbmv. Only the band is read, so a 1000-by-1000 matrix with kl = ku =
	/// 1 needs just 3*1000 stored doubles.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgbmv(sbyte* p0, int* p1, int* p2, int* p3, int* p4, double* p5, double* p6, int* p7, double* p8, int* p9, double* p10, double* p11, int* p12);

	/// <summary>
	/// Double counterpart of ssbmv. With p0 'L', the diagonal is the first row of the band array,
	/// and zero-based row i holds the i-th subdiagonal.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dsbmv(sbyte* p0, int* p1, int* p2, double* p3, double* p4, int* p5, double* p6, int* p7, double* p8, double* p9, int* p10);

	/// <summary>
	/// Double counterpart of sgttrf. Pivot entry ipiv(i) is i when no swap happened at step i, and
	/// i+1 when rows i and i+1 were exchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgttrf(int* p0, double* p1, double* p2, double* p3, double* p4, int* p5, int* p6);

	/// <summary>
	/// Double counterpart of sgttrs. Solving with p0 'T' uses A^T with the same factorization, so
	/// no refactoring is needed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgttrs(sbyte* p0, int* p1, int* p2, double* p3, double* p4, double* p5, double* p6, int* p7, double* p8, int* p9, int* p10);

	/// <summary>
	/// Double counterpart of sgtcon. Even with info zero, a tiny estimate such as 1e-17 shows that
	/// the factored matrix is numerically singular.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgtcon(sbyte* p0, int* p1, double* p2, double* p3, double* p4, double* p5, int* p6, double* p7, double* p8, double* p9, int* p10, int* p11);

	/// <summary>
	/// Double counterpart of spttrf. For the 2-by-2 matrix [4 2; 2 3] it yields d = (4, 2) and e =
	/// (0.5), because l = 2/4 = 0.5 and 3 - 0.5*0.5*4 = 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpttrf(int* p0, double* p1, double* p2, int* p3);

	/// <summary>
	/// Double counterpart of spttrs. With d = (4, 2) and e = (0.5) from the dpttrf example and b =
	/// (6, 5), the forward and backward sweeps give x = (1, 1).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpttrs(int* p0, int* p1, double* p2, double* p3, double* p4, int* p5, int* p6);

	/// <summary>
	/// Double counterpart of sptcon. The original matrix's 1-norm must be passed at p3; for [4 2; 2
	/// 3] that is 6, the larger column sum.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dptcon(int* p0, double* p1, double* p2, double* p3, double* p4, double* p5, int* p6);

	/// <summary>
	/// Double counterpart of spptrf. For n = 3 and p0 'U', the packed input order is a11, a12, a22,
	/// a13, a23, a33, six doubles in all.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpptrf(sbyte* p0, int* p1, double* p2, int* p3);

	/// <summary>
	/// Double counterpart of spptrs. B at p4 is overwritten by X and must have leading dimension p5
	/// &gt;= n.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpptrs(sbyte* p0, int* p1, int* p2, double* p3, double* p4, int* p5, int* p6);

	/// <summary>
	/// Double counterpart of sppcon. The estimate is based on the factor alone, so the matrix's
	/// 1-norm at p3 must be computed before dpptrf overwrites the packed array.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dppcon(sbyte* p0, int* p1, double* p2, double* p3, double* p4, double* p5, int* p6, int* p7);

	/// <summary>
	/// Double counterpart of ssptrf. A 2-by-2 pivot block shows up as two equal negative pivot
	/// entries for its rows, naming the row that was swapped in.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dsptrf(sbyte* p0, int* p1, double* p2, int* p3, int* p4);

	/// <summary>
	/// Double counterpart of ssptrs. p0 and the pivot array must match the dsptrf call, because
	/// they determine how the packed D blocks are read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dsptrs(sbyte* p0, int* p1, int* p2, double* p3, int* p4, double* p5, int* p6, int* p7);

	/// <summary>
	/// Double counterpart of spptri. The inverse replaces the factor in the same packed triangle,
	/// and the other triangle of the inverse follows by symmetry.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpptri(sbyte* p0, int* p1, double* p2, int* p3);

	/// <summary>
	/// Double counterpart of sspcon, writing the estimate to p5. p4 is the original symmetric
	/// matrix's 1-norm, which equals its infinity-norm by symmetry.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dspcon(sbyte* p0, int* p1, double* p2, int* p3, double* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of ssptri. The inverse overwrites p2 in the same packed triangle named by
	/// p0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dsptri(sbyte* p0, int* p1, double* p2, int* p3, double* p4, int* p5);

	/// <summary>
	/// Double counterpart of sgbtrf. The pivot array at p6 holds min(m, n) one-based row indices,
	/// and a value k &gt; 0 at p7 signals that U(k,k) is exactly zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgbtrf(int* p0, int* p1, int* p2, int* p3, double* p4, int* p5, int* p6, int* p7);

	/// <summary>
	/// Double counterpart of sgbtrs. The band factors at p5 include the kl extra rows of fill-in,
	/// so ldab at p6 must be the same value passed to dgbtrf.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgbtrs(sbyte* p0, int* p1, int* p2, int* p3, int* p4, double* p5, int* p6, int* p7, double* p8, int* p9, int* p10);

	/// <summary>
	/// Double counterpart of sgbcon. p0 '1' or 'O' pairs with a 1-norm anorm, and 'I' pairs with an
	/// infinity-norm.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgbcon(sbyte* p0, int* p1, int* p2, int* p3, double* p4, int* p5, int* p6, double* p7, double* p8, double* p9, int* p10, int* p11);

	/// <summary>
	/// Double counterpart of spbtrf. With kd = 0 the matrix is diagonal, and each stored entry is
	/// replaced by its square root.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpbtrf(sbyte* p0, int* p1, int* p2, double* p3, int* p4, int* p5);

	/// <summary>
	/// Double counterpart of spbtrs. kd at p2 and ldab at p5 must match the dpbtrf call that
	/// produced p4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpbtrs(sbyte* p0, int* p1, int* p2, int* p3, double* p4, int* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of spocon. p4 is the original 1-norm and p5 receives the estimate, which
	/// is 1 for the identity matrix.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpocon(sbyte* p0, int* p1, double* p2, int* p3, double* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of strmv. With p1 'T', x becomes A^T*x, which for an upper triangular A
	/// is a lower triangular product.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtrmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, double* p4, int* p5, double* p6, int* p7);

	/// <summary>
	/// Double counterpart of sgeqp3. Passing p4 filled with zeros leaves every column free to move.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgeqp3(int* p0, int* p1, double* p2, int* p3, int* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of sorgqr. The tau values at p5 and the reflectors at p3 must come
	/// unchanged from dgeqrf or dgeqp3, and the workspace at p6 and p7 follows the -1 size-query
	/// convention.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dorgqr(int* p0, int* p1, int* p2, double* p3, int* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of sgesdd. With 'O' and m &gt;= n, U is written over A and V^T goes to
	/// p8; otherwise V^T is written over A and U goes to p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgesdd(sbyte* p0, int* p1, int* p2, double* p3, int* p4, double* p5, double* p6, int* p7, double* p8, int* p9, double* p10, int* p11, int* p12, int* p13);

	/// <summary>
	/// Double counterpart of sgesvd. For m = 5 and n = 3, p0 'S' fills a 5-by-3 U, while 'A' needs
	/// a 5-by-5 array at p7 with ldu &gt;= 5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgesvd(sbyte* p0, sbyte* p1, int* p2, int* p3, double* p4, int* p5, double* p6, double* p7, int* p8, double* p9, int* p10, double* p11, int* p12, int* p13);

	/// <summary>
	/// Double counterpart of stptrs. A value k &gt; 0 reports a zero diagonal entry A(k,k) found
	/// before solving, in which case X is not computed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtptrs(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, int* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of stpcon. With p2 'U', the diagonal is treated as ones without being
	/// read, so the estimate differs from one based on the stored diagonal values.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtpcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, double* p4, double* p5, double* p6, int* p7, int* p8);

	/// <summary>
	/// Double counterpart of stptri. The inverse of a triangular matrix is triangular of the same
	/// kind, so it fits in the same n*(n+1)/2 packed slots.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtptri(sbyte* p0, sbyte* p1, int* p2, double* p3, int* p4);

	/// <summary>
	/// Double counterpart of strcon. For a diagonal matrix with entries 2 and 8, the exact
	/// reciprocal 1-norm condition number is 1/(8*0.5) = 0.25, and the estimate approximates that
	/// value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dtrcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, double* p4, int* p5, double* p6, double* p7, int* p8, int* p9);

	/// <summary>
	/// Double counterpart of spbcon. kd and ldab must match the dpbtrf call, and p5 is the original
	/// 1-norm.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dpbcon(sbyte* p0, int* p1, int* p2, double* p3, int* p4, double* p5, double* p6, double* p7, int* p8, int* p9);

	/// <summary>
	/// Double counterpart of sgeevx. With p3 'E' or 'B', condition numbers for the eigenvectors
	/// require both left and right vectors, so p1 and p2 must both be 'V'.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgeevx(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, double* p5, int* p6, double* p7, double* p8, double* p9, int* p10, double* p11, int* p12, int* p13, int* p14, double* p15, double* p16, double* p17, double* p18, double* p19, int* p20, int* p21, int* p22);

	/// <summary>
	/// Double counterpart of sgebak. The p6 columns of eigenvectors at p7 are back-transformed, and
	/// p3 and p4 are the one-based ilo and ihi values from balancing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dgebak(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, double* p5, int* p6, double* p7, int* p8, int* p9);

	/// <summary>
	/// Double counterpart of sspevx. An abstol of zero at p9 makes the routine use its default
	/// tolerance, while twice the underflow threshold gives the most accurate eigenvalues.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void dspevx(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, double* p4, double* p5, double* p6, int* p7, int* p8, double* p9, int* p10, double* p11, double* p12, int* p13, double* p14, int* p15, int* p16, int* p17);

	/// <summary>
	/// Single complex counterpart of sgeevx. Eigenvalues come back as complex numbers in one array
	/// at p7 instead of split real and imaginary parts, and a real workspace of 2*n floats goes at
	/// p20.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgeevx(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, _MKL_Complex8* p5, int* p6, _MKL_Complex8* p7, _MKL_Complex8* p8, int* p9, _MKL_Complex8* p10, int* p11, int* p12, int* p13, float* p14, float* p15, float* p16, float* p17, _MKL_Complex8* p18, int* p19, float* p20, int* p21);

	/// <summary>
	/// Single complex counterpart of sgebak. The scale array at p5 stays real, while the
	/// eigenvectors at p7 are complex.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgebak(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, float* p5, int* p6, _MKL_Complex8* p7, int* p8, int* p9);

	/// <summary>
	/// Finds eigenvalues and, optionally, eigenvectors of a Hermitian matrix in packed complex
	/// storage. The eigenvalues are real, so p11 is a float array, while the vectors at p12 are
	/// complex. Selection by p1 and the meaning of p5 to p10 follow sspevx. Workspace is 2*n
	/// complex entries at p14, 7*n floats at p15 and 5*n ints at p16.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chpevx(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex8* p4, float* p5, float* p6, int* p7, int* p8, float* p9, int* p10, float* p11, _MKL_Complex8* p12, int* p13, _MKL_Complex8* p14, float* p15, int* p16, int* p17, int* p18);

	/// <summary>
	/// Single complex counterpart of stpmv. p1 'C' multiplies by the conjugate transpose of the
	/// packed triangle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctpmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex8* p4, _MKL_Complex8* p5, int* p6);

	/// <summary>
	/// Computes y = alpha*A*x + beta*y for a complex symmetric packed matrix, one equal to its
	/// plain transpose rather than Hermitian, so no conjugation is applied.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cspmv(sbyte* p0, int* p1, _MKL_Complex8* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, _MKL_Complex8* p7, int* p8);

	/// <summary>
	/// Single complex sgbmv with complex alpha and beta; the band layout and lda rules match sgbmv.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgbmv(sbyte* p0, int* p1, int* p2, int* p3, int* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, int* p9, _MKL_Complex8* p10, _MKL_Complex8* p11, int* p12);

	/// <summary>
	/// Single complex counterpart of sgttrf. The outputs at p1 to p5 must be kept together for
	/// cgttrs and cgtcon.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgttrf(int* p0, _MKL_Complex8* p1, _MKL_Complex8* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, int* p6);

	/// <summary>
	/// Single complex counterpart of sgttrs. p0 'C' solves with the conjugate transpose.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgttrs(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, int* p9, int* p10);

	/// <summary>
	/// Single complex counterpart of sgtcon. Scratch is only 2*n complex values at p9, with no
	/// integer workspace, and anorm at p7 and the result at p8 are real.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgtcon(sbyte* p0, int* p1, _MKL_Complex8* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, _MKL_Complex8* p5, int* p6, float* p7, float* p8, _MKL_Complex8* p9, int* p10);

	/// <summary>
	/// L*D*L^H factorization of a Hermitian positive definite tridiagonal matrix. The real diagonal
	/// at p1 and the complex off-diagonal at p2 are both overwritten in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpttrf(int* p0, float* p1, _MKL_Complex8* p2, int* p3);

	/// <summary>
	/// Solves A*X = B with cpttrf's factors. p0 says whether e holds the superdiagonal ('U') or
	/// subdiagonal ('L'), which selects the U^H*D*U or L*D*L^H form used in the solve.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpttrs(sbyte* p0, int* p1, int* p2, float* p3, _MKL_Complex8* p4, _MKL_Complex8* p5, int* p6, int* p7);

	/// <summary>
	/// Single complex counterpart of sptcon. Scratch at p5 is n floats, and the 1-norm at p3 must
	/// be that of the original Hermitian tridiagonal matrix.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cptcon(int* p0, float* p1, _MKL_Complex8* p2, float* p3, float* p4, float* p5, int* p6);

	/// <summary>
	/// Cholesky factorization of a Hermitian positive definite matrix in packed complex storage,
	/// producing U^H*U or L*L^H in place as chosen by p0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpptrf(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3);

	/// <summary>
	/// Solves A*X = B with cpptrf's packed factor, overwriting the p2 complex right-hand-side
	/// columns at p4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, int* p6);

	/// <summary>
	/// Single complex counterpart of sppcon. Scratch is 2*n complex entries at p5 and n floats at
	/// p6, with no integer workspace.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cppcon(sbyte* p0, int* p1, _MKL_Complex8* p2, float* p3, float* p4, _MKL_Complex8* p5, float* p6, int* p7);

	/// <summary>
	/// Reciprocal condition estimate for a packed Hermitian matrix from chptrf's factor and pivots.
	/// p4 is the original 1-norm, and scratch is 2*n complex values at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chpcon(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3, float* p4, float* p5, _MKL_Complex8* p6, int* p7);

	/// <summary>
	/// Inverts a packed Hermitian matrix in place from chptrf's factor and pivots, with n complex
	/// scratch entries at p4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chptri(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3, _MKL_Complex8* p4, int* p5);

	/// <summary>
	/// Diagonal-pivoting factorization of a complex symmetric (not Hermitian) packed matrix as
	/// U*D*U^T or L*D*L^T. The pivots follow ssptrf's sign convention.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void csptrf(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3, int* p4);

	/// <summary>
	/// Solves with csptrf's factor and pivots. These must not be mixed with chptrf output, because
	/// the two factorizations use different transposes (T versus H).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void csptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, _MKL_Complex8* p5, int* p6, int* p7);

	/// <summary>
	/// Single complex counterpart of spptri: computes the inverse of a Hermitian positive definite
	/// packed matrix in place from cpptrf's factor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpptri(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3);

	/// <summary>
	/// Hermitian band product y = alpha*A*x + beta*y with k = p2 off-diagonals in band storage. The
	/// imaginary parts of the diagonal are assumed zero and are not read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chbmv(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, _MKL_Complex8* p9, int* p10);

	/// <summary>
	/// Diagonal-pivoting factorization of a packed Hermitian matrix as U*D*U^H or L*D*L^H, with
	/// ssptrf's pivot conventions. A value k &gt; 0 at p4 means D(k,k) is exactly zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chptrf(sbyte* p0, int* p1, _MKL_Complex8* p2, int* p3, int* p4);

	/// <summary>
	/// Hermitian packed product y = alpha*A*x + beta*y. Only one triangle is stored, the other
	/// being its conjugate, and the imaginary parts of the diagonal are assumed zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chpmv(sbyte* p0, int* p1, _MKL_Complex8* p2, _MKL_Complex8* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, _MKL_Complex8* p7, int* p8);

	/// <summary>
	/// Solves A*X = B with chptrf's packed factor and pivots, overwriting B at p5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void chptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, _MKL_Complex8* p5, int* p6, int* p7);

	/// <summary>
	/// Single complex counterpart of sgbtrf; the same minimum of 2*kl + ku + 1 applies to ldab.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgbtrf(int* p0, int* p1, int* p2, int* p3, _MKL_Complex8* p4, int* p5, int* p6, int* p7);

	/// <summary>
	/// Single complex counterpart of sgbtrs. p0 'C' solves with the conjugate transpose using the
	/// same band factors.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgbtrs(sbyte* p0, int* p1, int* p2, int* p3, int* p4, _MKL_Complex8* p5, int* p6, int* p7, _MKL_Complex8* p8, int* p9, int* p10);

	/// <summary>
	/// Single complex counterpart of sgbcon. Scratch is 2*n complex entries at p9 and n floats at
	/// p10.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgbcon(sbyte* p0, int* p1, int* p2, int* p3, _MKL_Complex8* p4, int* p5, int* p6, float* p7, float* p8, _MKL_Complex8* p9, float* p10, int* p11);

	/// <summary>
	/// Cholesky factorization of a Hermitian positive definite band matrix, in place, with ldab
	/// &gt;= kd + 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpbtrf(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, int* p5);

	/// <summary>
	/// Solves A*X = B with cpbtrf's band factor, overwriting the right-hand sides at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpbtrs(sbyte* p0, int* p1, int* p2, int* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, int* p7, int* p8);

	/// <summary>
	/// Single complex counterpart of strmv. p1 'C' multiplies by A^H.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctrmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex8* p4, int* p5, _MKL_Complex8* p6, int* p7);

	/// <summary>
	/// Single complex QR factorization. The reflectors are complex, so Q is unitary and is applied
	/// with cunmqr rather than a real routine.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgeqrf(int* p0, int* p1, _MKL_Complex8* p2, int* p3, _MKL_Complex8* p4, _MKL_Complex8* p5, int* p6, int* p7);

	/// <summary>
	/// Single complex counterpart of sgeqp3, with an extra real workspace of 2*n floats at p8.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgeqp3(int* p0, int* p1, _MKL_Complex8* p2, int* p3, int* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, float* p8, int* p9);

	/// <summary>
	/// Multiplies C by Q or Q^H from cgeqrf without forming Q. p1 accepts 'N' or 'C', and 'C'
	/// selects Q^H.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cunmqr(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, _MKL_Complex8* p5, int* p6, _MKL_Complex8* p7, _MKL_Complex8* p8, int* p9, _MKL_Complex8* p10, int* p11, int* p12);

	/// <summary>
	/// Forms the first n columns of the unitary Q in place at p3 from cgeqrf's reflectors; it
	/// requires m &gt;= n &gt;= k.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cungqr(int* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, int* p8);

	/// <summary>
	/// Single complex divide-and-conquer SVD. The singular values at p5 are real floats, while U
	/// and V^H are complex. Besides complex work, it needs real scratch at p12 and 8*min(m,n) ints
	/// at p13.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgesdd(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, float* p5, _MKL_Complex8* p6, int* p7, _MKL_Complex8* p8, int* p9, _MKL_Complex8* p10, int* p11, float* p12, int* p13, int* p14);

	/// <summary>
	/// Single complex counterpart of sgesvd. The rows of V^H go to p9, and a real workspace of
	/// 5*min(m,n) floats goes at p13.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cgesvd(sbyte* p0, sbyte* p1, int* p2, int* p3, _MKL_Complex8* p4, int* p5, float* p6, _MKL_Complex8* p7, int* p8, _MKL_Complex8* p9, int* p10, _MKL_Complex8* p11, int* p12, float* p13, int* p14);

	/// <summary>
	/// Single complex counterpart of stptrs for a packed triangular matrix. p1 'C' solves with the
	/// conjugate transpose.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctptrs(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, int* p4, _MKL_Complex8* p5, _MKL_Complex8* p6, int* p7, int* p8);

	/// <summary>
	/// Single complex counterpart of stpcon. Scratch is 2*n complex entries at p6 and n floats at
	/// p7, and the estimate at p5 is real.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctpcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex8* p4, float* p5, _MKL_Complex8* p6, float* p7, int* p8);

	/// <summary>
	/// Single complex counterpart of stptri: computes the inverse in place in the same packed
	/// layout.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ctptri(sbyte* p0, sbyte* p1, int* p2, _MKL_Complex8* p3, int* p4);

	/// <summary>
	/// Reciprocal 1-norm condition estimate for a Hermitian positive definite band matrix from
	/// cpbtrf's factor. Scratch is 2*n complex entries and n floats.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void cpbcon(sbyte* p0, int* p1, int* p2, _MKL_Complex8* p3, int* p4, float* p5, float* p6, _MKL_Complex8* p7, float* p8, int* p9);

	/// <summary>
	/// Double complex counterpart of cgeevx. Eigenvalues at p7 are complex, and eigenvectors
	/// computed after balancing with 'S' or 'B' are transformed back to the original matrix before
	/// returning.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgeevx(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, int* p4, _MKL_Complex16* p5, int* p6, _MKL_Complex16* p7, _MKL_Complex16* p8, int* p9, _MKL_Complex16* p10, int* p11, int* p12, int* p13, double* p14, double* p15, double* p16, double* p17, _MKL_Complex16* p18, int* p19, double* p20, int* p21);

	/// <summary>
	/// Double complex counterpart of sgebak. The scaling and permutation recorded in ilo, ihi and
	/// p5 are applied to the complex vectors at p7.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgebak(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, double* p5, int* p6, _MKL_Complex16* p7, int* p8, int* p9);

	/// <summary>
	/// Double complex counterpart of chpevx. With p1 'I' and il = iu = 1, it returns only the
	/// smallest eigenvalue and sets p10 to 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhpevx(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex16* p4, double* p5, double* p6, int* p7, int* p8, double* p9, int* p10, double* p11, _MKL_Complex16* p12, int* p13, _MKL_Complex16* p14, double* p15, int* p16, int* p17, int* p18);

	/// <summary>
	/// Double complex counterpart of stpmv, on a packed triangle of n*(n+1)/2 complex entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztpmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex16* p4, _MKL_Complex16* p5, int* p6);

	/// <summary>
	/// Double complex symmetric packed product. For a Hermitian matrix, zhpmv is the matching
	/// routine, because the two interpret the stored triangle differently.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zspmv(sbyte* p0, int* p1, _MKL_Complex16* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, _MKL_Complex16* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of sgbmv. Positions in the band array that fall outside the
	/// matrix, such as the corner above the first superdiagonal, are not read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgbmv(sbyte* p0, int* p1, int* p2, int* p3, int* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, int* p9, _MKL_Complex16* p10, _MKL_Complex16* p11, int* p12);

	/// <summary>
	/// Double complex counterpart of sgttrf. The pivots record only adjacent swaps, so each entry
	/// is i or i+1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgttrf(int* p0, _MKL_Complex16* p1, _MKL_Complex16* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, int* p6);

	/// <summary>
	/// Double complex counterpart of sgttrs, overwriting the p2 columns of B at p8.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgttrs(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, int* p9, int* p10);

	/// <summary>
	/// Double complex counterpart of cgtcon. The result at p8 and anorm at p7 are doubles, and
	/// scratch is 2*n complex entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgtcon(sbyte* p0, int* p1, _MKL_Complex16* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, _MKL_Complex16* p5, int* p6, double* p7, double* p8, _MKL_Complex16* p9, int* p10);

	/// <summary>
	/// Double complex counterpart of cpttrf. On success, D stays real and positive.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpttrf(int* p0, double* p1, _MKL_Complex16* p2, int* p3);

	/// <summary>
	/// Double complex counterpart of cpttrs. p0 must describe e the same way as the data passed to
	/// zpttrf.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpttrs(sbyte* p0, int* p1, int* p2, double* p3, _MKL_Complex16* p4, _MKL_Complex16* p5, int* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of sptcon, with n doubles of scratch at p5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zptcon(int* p0, double* p1, _MKL_Complex16* p2, double* p3, double* p4, double* p5, int* p6);

	/// <summary>
	/// Double complex counterpart of cpptrf: Cholesky factorization of a packed Hermitian positive
	/// definite matrix. A value k &gt; 0 at p3 means the leading minor of order k is not positive
	/// definite.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpptrf(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3);

	/// <summary>
	/// Double complex counterpart of cpptrs. p0 must match the triangle used in zpptrf.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, int* p6);

	/// <summary>
	/// Double complex counterpart of cppcon. Scratch is 2*n complex entries at p5 and n doubles at
	/// p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zppcon(sbyte* p0, int* p1, _MKL_Complex16* p2, double* p3, double* p4, _MKL_Complex16* p5, double* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of chpcon, with 2*n complex scratch entries at p6.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhpcon(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, double* p4, double* p5, _MKL_Complex16* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of chptri. The inverse replaces the zhptrf factor in the same
	/// packed triangle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhptri(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, int* p5);

	/// <summary>
	/// Double complex counterpart of csptrf, for complex symmetric packed matrices without
	/// conjugation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zsptrf(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, int* p4);

	/// <summary>
	/// Double complex counterpart of csptrs. It uses zsptrf's factor and pivots unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zsptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, _MKL_Complex16* p5, int* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of cpptri. It is called after zpptrf on the same array.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpptri(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3);

	/// <summary>
	/// Double complex counterpart of chbmv. For p0 'U', the diagonal occupies zero-based row k of
	/// the band array.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhbmv(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, _MKL_Complex16* p9, int* p10);

	/// <summary>
	/// Double complex counterpart of chptrf. A 2-by-2 pivot block is marked by two equal negative
	/// pivot entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhptrf(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, int* p4);

	/// <summary>
	/// Double complex counterpart of chpmv. With beta = (0, 0), y need not be initialized.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhpmv(sbyte* p0, int* p1, _MKL_Complex16* p2, _MKL_Complex16* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, _MKL_Complex16* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of chptrs. It solves with zhptrf output, overwriting B.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zhptrs(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, _MKL_Complex16* p5, int* p6, int* p7);

	/// <summary>
	/// Reciprocal condition estimate for a complex symmetric packed matrix from zsptrf's factor and
	/// pivots, with 2*n complex scratch entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zspcon(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, double* p4, double* p5, _MKL_Complex16* p6, int* p7);

	/// <summary>
	/// Computes the inverse of a complex symmetric packed matrix in place from zsptrf's output,
	/// with n complex scratch entries at p4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zsptri(sbyte* p0, int* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, int* p5);

	/// <summary>
	/// Double complex counterpart of sgbtrf. A square tridiagonal input has kl = ku = 1 and needs
	/// ldab &gt;= 4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgbtrf(int* p0, int* p1, int* p2, int* p3, _MKL_Complex16* p4, int* p5, int* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of sgbtrs, using zgbtrf's factors and pivots.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgbtrs(sbyte* p0, int* p1, int* p2, int* p3, int* p4, _MKL_Complex16* p5, int* p6, int* p7, _MKL_Complex16* p8, int* p9, int* p10);

	/// <summary>
	/// Double complex counterpart of cgbcon, with a double norm, a double estimate and real
	/// scratch.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgbcon(sbyte* p0, int* p1, int* p2, int* p3, _MKL_Complex16* p4, int* p5, int* p6, double* p7, double* p8, _MKL_Complex16* p9, double* p10, int* p11);

	/// <summary>
	/// Double complex counterpart of cpbtrf. A value k &gt; 0 at p5 means the leading minor of
	/// order k is not positive definite.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpbtrf(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, int* p5);

	/// <summary>
	/// Double complex counterpart of cpbtrs. The p3 right-hand-side columns at p6 are overwritten.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpbtrs(sbyte* p0, int* p1, int* p2, int* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, int* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of strmv, overwriting x with op(A)*x.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztrmv(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex16* p4, int* p5, _MKL_Complex16* p6, int* p7);

	/// <summary>
	/// Double complex QR factorization. The tau array at p4 holds the min(m, n) complex scalars
	/// that zunmqr and zungqr need.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgeqrf(int* p0, int* p1, _MKL_Complex16* p2, int* p3, _MKL_Complex16* p4, _MKL_Complex16* p5, int* p6, int* p7);

	/// <summary>
	/// Double complex counterpart of sgeqp3, with 2*n doubles of real scratch at p8.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgeqp3(int* p0, int* p1, _MKL_Complex16* p2, int* p3, int* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, double* p8, int* p9);

	/// <summary>
	/// Double complex counterpart of cunmqr. It applies Q or Q^H from zgeqrf to C in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zunmqr(sbyte* p0, sbyte* p1, int* p2, int* p3, int* p4, _MKL_Complex16* p5, int* p6, _MKL_Complex16* p7, _MKL_Complex16* p8, int* p9, _MKL_Complex16* p10, int* p11, int* p12);

	/// <summary>
	/// Double complex counterpart of cungqr. The resulting columns are orthonormal under the
	/// conjugated inner product, so Q^H*Q is the identity.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zungqr(int* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of cgesdd. The singular values at p5 are real doubles in
	/// descending order.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgesdd(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, double* p5, _MKL_Complex16* p6, int* p7, _MKL_Complex16* p8, int* p9, _MKL_Complex16* p10, int* p11, double* p12, int* p13, int* p14);

	/// <summary>
	/// Double complex counterpart of cgesvd, with 5*min(m,n) doubles of real scratch at p13.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zgesvd(sbyte* p0, sbyte* p1, int* p2, int* p3, _MKL_Complex16* p4, int* p5, double* p6, _MKL_Complex16* p7, int* p8, _MKL_Complex16* p9, int* p10, _MKL_Complex16* p11, int* p12, double* p13, int* p14);

	/// <summary>
	/// Double complex counterpart of stptrs. A value k &gt; 0 means A(k,k) is zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztptrs(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, int* p4, _MKL_Complex16* p5, _MKL_Complex16* p6, int* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of ctpcon. The estimate at p5 is a double.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztpcon(sbyte* p0, sbyte* p1, sbyte* p2, int* p3, _MKL_Complex16* p4, double* p5, _MKL_Complex16* p6, double* p7, int* p8);

	/// <summary>
	/// Double complex counterpart of stptri, computed in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void ztptri(sbyte* p0, sbyte* p1, int* p2, _MKL_Complex16* p3, int* p4);

	/// <summary>
	/// Double complex counterpart of cpbcon, with 2*n complex and n double scratch entries.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void zpbcon(sbyte* p0, int* p1, int* p2, _MKL_Complex16* p3, int* p4, double* p5, double* p6, _MKL_Complex16* p7, double* p8, int* p9);

	// Return "true" from the DllMain.
	public static unsafe int DllMain(HINSTANCE__* hModule, uint dwReason, void* lpvReserved)
	{
		// The value 1 is Win32 TRUE, which lets the load succeed on process attach. dwReason is
		// never checked, so thread attach, thread detach and process detach get the same answer,
		// and no setup or cleanup is performed.
		return 1;
	}
}
