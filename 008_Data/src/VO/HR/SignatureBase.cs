using IxneTec;

namespace Data.VO.HR
{
    /// <summary>
    /// The digital signature of a printed HR document, as on invoices: the first read of
    /// Signature opens the signature pad's dialog, and HasSignature turns on once the pad gave
    /// back an image. Not stored.
    /// </summary>
    public class SignatureBase
    {
        private frmSignature _frmSignature;

        public virtual bool HasSignature { get; set; }

        public virtual System.Drawing.Image Signature
        {
            get
            {
                // Only the first read shows the dialog; later reads return the image captured then.
                if (_frmSignature == null)
                {
                    _frmSignature = new frmSignature();
                    _frmSignature.ShowDialog();
                    if (_frmSignature._image != null)
                    {
                        HasSignature = true;
                    }
                    return _frmSignature._image;
                }
                return _frmSignature._image;
            }
        }
    }
}
