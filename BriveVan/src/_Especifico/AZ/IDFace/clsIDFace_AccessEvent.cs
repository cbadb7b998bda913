using System;

namespace BriveVan._Especifico.AZ.IDFace
{
    /// <summary>
    /// Representa um evento de log de acesso obtido via polling do iDFace.
    /// EventType 7 = acesso liberado.
    /// </summary>
    public class clsIDFace_AccessEvent
    {
        #region Propriedades Calculadas
        /// <summary>
        /// True quando o evento indica acesso concedido
        /// </summary>
        public bool IsGranted => EventType == 7;

        /// <summary>
        /// Descrição do tipo de identificação
        /// </summary>
        public string IdentifyTypeName => IdentifyType switch
        {
            0 => "Facial",
            1 => "Cartão",
            2 => "Senha",
            3 => "Digital",
            _ => "Outro",
        };

        /// <summary>
        /// Texto de status para exibição
        /// </summary>
        public string StatusText => IsGranted ? "LIBERADO" : "NEGADO";
        #endregion

        #region Propriedades
        /// <summary>
        /// Identificador sequencial do evento no dispositivo (retornado pela API)
        /// </summary>
        public int Id
        {
            // Device sequence number. Polling treats a higher Id as newer and never returns an Id
            // at or below the last one it returned.
            get;
            set;
        }

        /// <summary>
        /// Código do tipo de evento (7 = liberado)
        /// </summary>
        public int EventType
        {
            // Any value other than 7 counts as denied, including 0 when the field is missing or
            // unparsable.
            get;
            set;
        }

        /// <summary>
        /// Data e hora do evento
        /// </summary>
        public DateTime DateTime
        {
            // Built from Unix seconds with no time zone applied, or from the local clock when the
            // device sent no time.
            get;
            set;
        }

        /// <summary>
        /// ID do usuário no dispositivo
        /// </summary>
        public int UserId
        {
            get;
            set;
        }

        /// <summary>
        /// Nome do usuário (resolvido pelo cache de nomes)
        /// </summary>
        public string UserName
        {
            // The service always overwrites this default with ResolveName, which gives "ID n" for
            // unknown users.
            get;
            set;
        } = "Desconhecido";

        /// <summary>
        /// Tipo de identificação usada (0=facial, 1=cartão, 2=senha, 3=digital)
        /// </summary>
        public int IdentifyType
        {
            // Values outside 0 to 3 display as "Outro".
            get;
            set;
        }
        #endregion
    }
}
