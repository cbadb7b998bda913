/*
 * Carries the number of quality e-mails created by a DFE_SENDMAIL run.
 */
using System;

namespace BriveVan.Negocios.CaltaTo
{
    public class DFE_SENDMAIL_EventArgs : EventArgs
    {
        public Int32 Qtde_Emails_Criados { get; set; }
    }
}
