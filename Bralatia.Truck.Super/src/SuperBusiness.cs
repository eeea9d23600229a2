namespace Bralatia.Truck.Super
{
    /// <summary>
    /// Business for the Super module.
    /// </summary>
    public class SuperBusiness
    {
        #region Constructors

        /// <summary>
        /// Default the Business of Super module
        /// </summary>
        public SuperBusiness()
        {
        }

        #endregion Constructors
    }
}
