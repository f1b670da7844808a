/*
 * Hands a contact to ContactBE for validation and returns nothing itself.
 */
using Data.VO.Commons;
using Business.Commons;

namespace FDM.Commons
{
   public class ContactFDM:FDMBase
    {
        public void validate(ContactVO contact)
        {
            new ContactBE().validate(contact);
        }
    }
}
