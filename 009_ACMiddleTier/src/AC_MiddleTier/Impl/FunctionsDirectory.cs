/*
 * Keeps a fixed list of function tokens, each spelled with its opening parenthesis, and reports
 * how many operands each one takes. The constructor fills the list once. Callers read it through
 * Functions and pass the same parenthesised spelling to GetNumOperandsRequired.
 */
using System.Collections;

namespace AC_MiddleTier.Impl
{
	class FunctionsDirectory
	{
		internal ArrayList Functions
		{
			get
			{
				return functions;
			}
		}
		private readonly ArrayList functions = new ArrayList();
		public FunctionsDirectory()
		{
			functions.Add("abs(");
			functions.Add("acos(");
			functions.Add("angle(");
			functions.Add("asin(");
			functions.Add("atan(");
			functions.Add("atan2(");
			functions.Add("conj(");
			functions.Add("cos(");
			functions.Add("cpx(");
			functions.Add("exp(");
			functions.Add("im(");
			functions.Add("kfactor(");
			functions.Add("ln(");
			functions.Add("log10(");
			functions.Add("mag(");
			functions.Add("max(");
			functions.Add("max_hold(");
			functions.Add("mean(");
			functions.Add("median(");
			functions.Add("min(");
			functions.Add("min_hold(");
			functions.Add("mrkx(");
			functions.Add("mrky(");
			functions.Add("mu(");
			functions.Add("phase(");
			functions.Add("pow(");
			functions.Add("re(");
			functions.Add("rewrap(");
			functions.Add("sdev(");
			functions.Add("sin(");
			functions.Add("sqrt(");
			functions.Add("subset(");
			functions.Add("tan(");
			functions.Add("xaxisarray(");
		}

		public int GetNumOperandsRequired(string functionName)
		{
			switch (functionName)
			{
				case "cpx(":
				case "pow(":
				case "atan2(":
					return 2;
				case "kfactor(":
				case "mu(":
					return 4;
				case "subset(":
					return 3;
			}
			// Any name that is not matched falls through to one operand, including a known name
			// written without its trailing parenthesis.
			return 1;

		}
	}
}
