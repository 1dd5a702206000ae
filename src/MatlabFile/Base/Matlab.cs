namespace MatlabFile.Base
{
    /// <summary>
    /// MATLAB MAT (level 5) file. The writer itself belongs to a later step.
    /// </summary>
    public class Matlab
    {
        public static readonly string Extension = ".mat";

        public static readonly string Filter = "Matlab file (*.mat)|*.mat";
    }
}
