using System;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// A complex number with writable real and imaginary parts, as the hardware libraries use it
    /// for receiver gain ratios and q data.
    /// </summary>
    [Serializable]
    public struct Complex
    {
        public double real;
        public double imaginary;

        public Complex(double real, double imaginary)
        {
            this.real = real;
            this.imaginary = imaginary;
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.real * b.real + b.imaginary * b.imaginary;
            return new Complex((a.real * b.real + a.imaginary * b.imaginary) / d,
                               (a.imaginary * b.real - a.real * b.imaginary) / d);
        }
    }
}
