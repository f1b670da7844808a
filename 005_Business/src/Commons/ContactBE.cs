/*
 * Rejects a contact whose name is null or empty by throwing a business exception carrying that
 * name.
 */
using Data.VO.Commons;

namespace Business.Commons
{
    public class ContactBE
    {
        public void validate(ContactVO contact)
        {
            if (string.IsNullOrEmpty(contact.Name))
            {
                throw new BEException(contact.Name, BEException.ErrorBusiness.NameRequired);
            }
        }
    }
}
