/*
 * Assigns follow-up numbers and saves follow-ups through FollowupDAO. A new follow-up gets its
 * Code from the DAO's last number, and Persist requires both sender and recipient.
 */
using Data;
using Data.DAO.Accounts;
using Data.VO;
using Data.VO.Accounts;

namespace Business.Accounts
{
    public class FollowupBE : BaseBE<FollowupVO>
    {
        public string Persist(FollowupVO followup)
        {
            FollowupDAO dao = new FollowupDAO();

            // The number is taken from the DAO on every call, before the user check runs.
            followup.Number = dao.getLastNumber();

            if (followup.FromUser == null || followup.ToUser == null)
                throw new BEException(followup.Code, BEException.MessageNumber.AssignedToMustBeSpecified);

            return dao.Persist(followup);
        }

        public FollowupVO GetNewVoucherFollowup(UserVO toUser = null)
        {
            FollowupDAO dao = new FollowupDAO();
            // Only Code is filled from the last number here; Number is set later by Persist.
            return new FollowupVO() { Code = dao.getLastNumber().ToString(), ToUser = toUser };
        }

    }
}
