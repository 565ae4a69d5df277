#region Using Directives
using System;


using AC_MiddleTierPublic.VNAException;
#endregion

namespace AC_MiddleTier.Impl.Validation
{
	/// <summary>
	/// Range validator with a step size resolution
	/// </summary>
	[Serializable]
	internal class PulseTimeValidator : RangeValidator<double>
	{
		/// <summary>
		/// Resolution of stepsize
		/// </summary>
		private double ResolStep
		{
			get
			{
				return resolStep;
			}

			set
			{
				resolStep = value;
			}
		}
		
		/// <summary>
		/// Default stepsize resolution
		/// </summary>
		private double resolStep = 2.5e-9;

		/// <summary>
		/// Overloaded ctor that provides the specific min and max values
		/// </summary>
		/// <param name="validationSpec">The min and max vals to validate against</param>
		/// <param name="resol">Resolution of step size</param>
		public PulseTimeValidator(ValidationSpec<double> validationSpec, double resol) : base(validationSpec)
		{
			// Replaces the 2.5e-9 default; the other ctor keeps it.
			resolStep = resol;
		}

		/// <summary>
		/// Overloaded ctor that provides the specific min and max values
		/// </summary>
		/// <param name="validationSpec">The min and max vals to validate against</param>
		public PulseTimeValidator(ValidationSpec<double> validationSpec) : base(validationSpec)
		{
		}
		#region IValidator members


		/// <summary>
		/// Extend the functionality of the base class method by ensuring that the new value
		/// respects the step size resolution of resolStep
		/// </summary>
		public double EnsureStepSize(double val)
		{
			// Decimal avoids binary rounding, so 7.4e-9 with a 2.5e-9 step gives 3 steps, exactly
			// 7.5e-9.
			decimal deciResolStep = Convert.ToDecimal(resolStep); 
			decimal deciVal = Convert.ToDecimal(val);
            // Math.Round on decimal rounds halves to even: 3.75e-9 is 1.5 steps and becomes 2
            // steps, 5e-9. A zero step throws DivideByZeroException.
            decimal newVal = Math.Round(deciVal / deciResolStep) * deciResolStep;
			return(Convert.ToDouble(newVal));
		}
	
		#endregion

		#region IValidator Members

		/// <summary>
		/// Method which does the actual validation
		/// </summary>
		/// <param name="newValue">The value that is proposed as a new setting for a component</param>
		/// <param name="result">The value that should actually be applied</param>
		public override void Validate(double newValue, ref double result)
		{
			try
			{
				//Ensure we have correct step size
				newValue = EnsureStepSize(newValue);
                // Compare may throw; the finally block still clamps and stores the result before
                // the exception leaves.
                Compare(newValue, this.valSpec.Max, this.valSpec.Min);
            }
			finally
			{
				// Out of range values are clamped to Min or Max, and the stored Val always matches
				// result.
				if(newValue <valSpec.Min)
				{
					result = valSpec.Min;
				}
				else if(newValue > valSpec.Max)
				{
					result = valSpec.Max;
				}
				else
				{
					result = newValue;
				}

				valSpec.Val = result;
			}
		}

		#endregion
	}
}
