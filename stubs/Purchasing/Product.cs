// Stand-in for Unity IAP's Product and ProductDefinition (UnityEngine.Purchasing): the product id only.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        public Product(string storeSpecificId)
        {
            definition = new ProductDefinition(storeSpecificId);
        }

        public ProductDefinition definition { get; private set; }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string storeSpecificId)
        {
            this.storeSpecificId = storeSpecificId;
        }

        public string storeSpecificId { get; private set; }
    }
}
