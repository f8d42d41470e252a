/*
 * Holds one address string, given to the constructor and afterwards read or replaced through Addr.
 */
namespace RenmeTix.WorkBench.Model
{
  public  class Address
    {
      private string addr = "";

      public string Addr
      {
          get { return addr; }
          set { addr = value; }
      }
      public Address(string addr)
        {
            this.addr = addr;
        }
    
    }
}
