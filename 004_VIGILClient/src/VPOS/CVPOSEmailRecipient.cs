
/*
 * Holds one e-mail recipient as settable properties: address, display name, To/CC/BCC kind and an
 * enabled flag.
 */
namespace VIGILClient.VPOS
{
    public class CVPOSEmailRecipient
    {
        public enum EMailRecipientType
        {
            eTo,
            eCC,
            eBCC
        }

        public string Address
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public EMailRecipientType RecipientType
        {
            get;
            set;
        }

        public bool Enabled
        {
            get;
            set;
        }
        public CVPOSEmailRecipient()
        {
            // Address is left null here, and RecipientType defaults to eTo, the enum's first
            // member.
            Name = "";
            Enabled = true;
        }
    };

}
