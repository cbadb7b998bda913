/*
 * Runs a return check for NF-e and NFS-e and gathers every informative message the two checkers
 * report into one list. Verificar_Retorno first calls Preparar_Varreduras, which creates the
 * DFe_Retorno_NFe and DFe_Retorno_NFSe checkers on first use. It also wires each checker's
 * CALTARIX_Adicionou_Informativo event to Adicionar_Informativo, so their messages flow into
 * myInformativos. Each addition raises CALTARIX_Atualizou_Informativo with the whole list.
 * ItemInformativo is one message row, and its boolean properties classify the row by the numeric
 * code at the start of its text.
 */
using BriveVan.Objetos.CTe;
using BriveVan.Objetos.GNRE;
using BriveVan.Objetos.GTV;
using BriveVan.Objetos.MDFe;
using BriveVan.Objetos.MIC;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.NFSe;
using CALTARIXLib.Std.Security;
using CALTARIXLib.Std.XML;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.DFe
{
    public class DFe_Retorno : ClasseBaseNegocios
    {
        public class ItemInformativo
        {
            public enum StatusVisualNFe
            {
                Autorizado = 0,
                Denegado = 1,
                Rejeitado = 2,
                Indefinido = 3
            }

            /// <summary>
            /// Retorna true se o texto representar uma NFe autorizada (cStat 100/150).
            /// </summary>
            public bool GridCol_Autorizado
            {
                get
                {
                    // The getters keep no cached value: the text is classified again on every
                    // read, so changing GridCol_Detalhes changes the result at once.
                    StatusVisualNFe status = ClassificarStatus(GridCol_Detalhes);
                    return status == StatusVisualNFe.Autorizado;
                }
            }

            /// <summary>
            /// Retorna true se o texto representar uma NFe rejeitada.
            /// </summary>
            public bool GridCol_Rejeitado
            {
                get
                {
                    StatusVisualNFe status = ClassificarStatus(GridCol_Detalhes);
                    return status == StatusVisualNFe.Rejeitado;
                }
            }

            /// <summary>
            /// Retorna true se o texto representar uma NFe denegada (cStat 110/301/302).
            /// </summary>
            public bool GridCol_Denegado
            {
                get
                {
                    StatusVisualNFe status = ClassificarStatus(GridCol_Detalhes);
                    return status == StatusVisualNFe.Denegado;
                }
            }

            /// <summary>
            /// Classifica o texto do informativo como Autorizado, Denegado, Rejeitado ou Indefinido (não é NF-e).
            /// </summary>
            /// <param name="texto">Texto completo do informativo.</param>
            /// <returns>Status visual da NFe.</returns>
            private static StatusVisualNFe ClassificarStatus(string texto)
            {
                if (string.IsNullOrWhiteSpace(texto))
                    return StatusVisualNFe.Indefinido;

                // Leading spaces are trimmed so that the anchored pattern below can still match
                // text such as "  100 - ...".
                texto = texto.Trim();

                // Verifica se o texto inicia com o padrão "<codigo> - " (ex.: "100 - Autorizado o uso da NF-e")
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(texto, @"^(\d+)\s*-");

                if (!m.Success)
                    return StatusVisualNFe.Indefinido;

                int codigo;
                // TryParse fails when the captured digits exceed the int range, for example a code
                // of eleven digits, and that text is treated as Indefinido.
                if (!int.TryParse(m.Groups[1].Value, out codigo))
                    return StatusVisualNFe.Indefinido;

                // Códigos oficiais da SEFAZ para NF-e/NFC-e recém transmitidas
                if (codigo == 100 || codigo == 150)
                    return StatusVisualNFe.Autorizado;

                if (codigo == 110 || codigo == 301 || codigo == 302)
                    return StatusVisualNFe.Denegado;

                // Códigos de cancelamento, inutilização e eventos não indicam autorização nem rejeição.
                // Qualquer outro cStat no padrão de NFe é considerado Rejeitado.
                if (codigo == 101 || codigo == 102 || codigo == 135 || codigo == 136 || codigo == 155)
                    return StatusVisualNFe.Indefinido;

                return StatusVisualNFe.Rejeitado;
            }
            /// <summary>
            /// The defaults keep the text non-null for rows built without an initializer; a null
            /// text would still be classified as Indefinido.
            /// </summary>
            public DateTime GridCol_Data_Hora { get; set; } = DateTime.MinValue;
            public string GridCol_Arquivo { get; set; } = string.Empty;
            public string GridCol_Detalhes { get; set; } = string.Empty;
        }

        private readonly List<string> myFiliais;
        /// <summary>
        /// The list stays null until the first message is added, so Informativos returns null
        /// before then.
        /// </summary>
        private List<ItemInformativo> myInformativos;
        private List<string> myArquivos_Processados;
        private DFe_Retorno_NFe myRetorno_NFe;
        private DFe_Retorno_NFSe myRetorno_NFSe;

        /// <summary>
        /// Informativos de qualquer situação (exceção/extrato/status) gerados durante a varredura.
        /// 
        /// verificar função Adicionar_Informativo
        /// </summary>
        public List<ItemInformativo> Informativos
        {
            get => myInformativos;
        }

        public event EventHandler<DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;
        public event EventHandler<DFe_Retorno_DFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;

        public class DFe_Retorno_DFeInformativo_EventArgs : EventArgs
        {
            public List<ItemInformativo> Informativos { get; set; }
        }
        public class DFe_Retorno_DFeAddInformativo_EventArgs : EventArgs
        {
            public ItemInformativo Informativo { get; set; }
        }
        public class DFe_Retorno_DFe_Concluido_EventArgs : EventArgs
        {
            public List<string> Arquivos_Processados { get; set; }
        }


        public DFe_Retorno(string sID_Sessao
            , string sString_Conexao) : base(sID_Sessao, sString_Conexao)

        {
        }

        public Exception Verificar_Retorno()
        {
            try
            {
                Preparar_Varreduras();

                // Both checkers run even if the NF-e check reports an error. The NF-e error is
                // returned first, and an NFS-e error is lost when both fail.
                Exception eRetorno_NFe = myRetorno_NFe.Verificar_Retorno();
                Exception eRetorno_NFSe = myRetorno_NFSe.Verificar_Retorno();

                if (eRetorno_NFe != null)
                    return eRetorno_NFe;
                if (eRetorno_NFSe != null)
                    return eRetorno_NFSe;

                return null;
            }
            catch (Exception er)
            {
                // Failures are handed back as a value instead of being thrown, so callers must
                // test the result for null to detect success.
                return er;
            }
        }


        private void Preparar_Varreduras()
        {
            // The null checks make repeated calls reuse the same checkers and subscribe each
            // handler only once, so a message is never added twice.
            if (myRetorno_NFe == null)
            {
                myRetorno_NFe = new DFe_Retorno_NFe(mySessao.ID, myString_Conexao);
                myRetorno_NFe.CALTARIX_Adicionou_Informativo += (s, e) =>
                {
                    Adicionar_Informativo(e.Informativo);
                };
            }

            if (myRetorno_NFSe == null)
            {
                myRetorno_NFSe = new DFe_Retorno_NFSe(mySessao.ID, myString_Conexao);
                myRetorno_NFSe.CALTARIX_Adicionou_Informativo += (s, e) =>
                {
                    Adicionar_Informativo(e.Informativo);
                };
            }
        }

        /// <summary>
        /// The timestamp is local time taken at the moment of the call, not the time of the file or
        /// event.
        /// </summary>
        public void Adicionar_Informativo(string arquivo, string mensagem)
        {
            ItemInformativo informativo = new ItemInformativo
            {
                GridCol_Data_Hora = DateTime.Now,
                GridCol_Arquivo = arquivo,
                GridCol_Detalhes = mensagem
            };
            Adicionar_Informativo(informativo);
        }

        private void Adicionar_Informativo(ItemInformativo informativo)
        {
            if (myInformativos == null) myInformativos = new List<ItemInformativo>();
            myInformativos.Add(informativo);

            // The event argument holds the same list instance as myInformativos, not a copy, so
            // subscribers see later additions and any change they make affects this object.
            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno_DFeInformativo_EventArgs
            {
                Informativos = myInformativos
            });
        }
    }
}
