/*
 * Lists the six operator tokens, parentheses included, and gives each token's operand count and
 * precedence. * and / bind tighter (2) than + and - (1).
 */
using System.Collections;

namespace AC_MiddleTier.Impl
{
	class OperatorsDirectory
	{
		internal ArrayList Operators
		{
			get
			{
				return operators;
			}
		}
		private readonly ArrayList operators = new ArrayList();
		public OperatorsDirectory()
		{
			operators.Add("(");
			operators.Add(")");
			operators.Add("+");
			operators.Add("-");
			operators.Add("*");
			operators.Add("/");
		}

		public int GetNumOperandsRequired(string functionName)
		{
			switch (functionName)
			{
				case "+":
				case "-":
				case "*":
				case "/":
					return 2;
			}
			return 1;

		}

		public int GetOperationPrecedence(string functionName)
		{
			switch (functionName)
			{
				case "*":
				case "/":
					return 2;
				case "+":
				case "-":
					return 1;
			}
			// Parentheses and unknown tokens get precedence 1, the same as + and -, and one
			// operand from GetNumOperandsRequired.
			return 1;

		}
		}

}
