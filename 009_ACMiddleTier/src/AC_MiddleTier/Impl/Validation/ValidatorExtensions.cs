namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Validate as the pulse, phase, IMD and IF settings call it: with the result as an out
    /// argument (the result starts as the new value).
    /// </summary>
    static class ValidatorExtensions
    {
        public static void Validate<T>(this Validator<T> validator, T newValue, out T result)
        {
            result = newValue;
            validator.Validate(newValue, ref result);
        }
    }
}
