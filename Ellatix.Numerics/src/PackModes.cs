namespace Ellatix.Numerics
{
    /// <summary>
    /// Pack modes for matrix components
    /// </summary>
    public static class PackModes
    {
        /// <summary>
        /// Cast the values directly
        /// </summary>
        public const int Cast = 0;


        /// <summary>
        /// Saturate values above or below max/min
        /// </summary>
        public const int Clamp = 1;


        /// <summary>
        /// Normalize values in the range of 0 to 1 
        /// </summary>
        public const int Normalize = 2;

        /// <summary>
        /// Round the components during conversion 
        /// </summary>
        public const int Round = 3;
        /// <summary>
        /// Floor the components during conversion 
        /// </summary>
        public const int Floor = 4;
    }
}
