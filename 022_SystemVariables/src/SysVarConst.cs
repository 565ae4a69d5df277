namespace SystemVariables
{
    public enum LimSegmProp
    {
      X1, 
      X2,
      Y1,
      Y2,
      Y12,
      Y22,
      Rad
    }

    public enum SrcActiveState
    {
      /// <summary>
      /// Auto is zero, so default and uninitialized values mean Auto.
      /// </summary>
      Auto,
      Active,
      Inactive
    }
   
} // namespace SystemVariables
