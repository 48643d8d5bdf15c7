/*
 * Holds a pair of integer identifiers, IdentCode and IdentNumber, set by the constructor and
 * changeable later.
 */
namespace Alrinia.Common.Service.Renlanix.IO
{
    public class ProfibusIdents
    {
        public int IdentCode { get; set; }

        public int IdentNumber { get; set; }

        public ProfibusIdents(int identCode, int identNumber)
        {
            IdentCode = identCode;
            IdentNumber = identNumber;
        }

    }
}
