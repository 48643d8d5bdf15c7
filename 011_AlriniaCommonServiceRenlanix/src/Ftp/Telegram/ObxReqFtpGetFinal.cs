namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpGetFinal : ObxReqTelegram
    {
        public ObxReqFtpGetFinal()
            : base()
        {
            // Unlike ObxReqFtpGet, this leaves the header area untouched.
            Opcode = ObxOpcodeEnum.GetFinal;
        }
    }
}
