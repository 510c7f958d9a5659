/*
 * Holds plain data for a printer device and for a key-chain print item; neither class has behavior
 * beyond auto properties and public fields.
 */
namespace Print.Manager
{
    public class CGenericPrinter
    {
        #region "Enumerations"
     
        /// <summary>
        /// Landscape is 0 and Portrait is 1, so a default Orientation is Landscape.
        /// </summary>
        public enum EOrientation
        {
            Landscape,
            Portrait
        }

        #endregion

        #region "Propertys"
       
        public string ID { get; set; }
      
        public string DeviceName { get; set; }

        public string ProductType { get; set; }
       
        public EOrientation Orientation { get; set; }
      
        public bool Enabled { get; set; }
     
        public bool Online { get; set; }

        #endregion
    }

    public class KeyChainProduct
    {
        #region "Declare Variables"

        public string FilePath;
        public int Copies;
        public string ProductName;

        #endregion
    }
}
