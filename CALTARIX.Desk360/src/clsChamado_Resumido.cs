/*
 * Holds one ticket from a list page and fills itself from a clsTickets_Data through Carregar. It
 * mirrors most of clsChamado's mapping but has no interactions, and it adds the two preview texts
 * from the presentation block. Carregar makes no API call and keeps no session, so clsChamados can
 * build one per list entry without extra requests.
 */
using System;
using System.Linq;
using CALTARIX.Desk360.API;
using Newtonsoft.Json.Linq;

namespace CALTARIX.Desk360
{
    public class clsChamado_Resumido
    {
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myCodigo = string.Empty;
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }

        private string myAssunto = string.Empty;
        public string Assunto
        {
            get
            {
                return myAssunto;
            }
            set
            {
                myAssunto = value;
            }
        }

        private DateTime myData_Criacao = DateTime.MinValue;
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
            set
            {
                myData_Criacao = value;
            }
        }

        private clsChamado_Prioridade myPrioridade = null;
        public clsChamado_Prioridade Prioridade
        {
            get
            {
                return myPrioridade;
            }
            set
            {
                myPrioridade = value;
            }
        }

        private DateTime myData_Prazo = DateTime.MinValue;
        public DateTime Data_Prazo
        {
            get
            {
                return myData_Prazo;
            }
            set
            {
                myData_Prazo = value;
            }
        }

        private DateTime myData_Conclusao = DateTime.MinValue;
        public DateTime Data_Conclusao
        {
            get
            {
                return myData_Conclusao;
            }
            set
            {
                myData_Conclusao = value;
            }
        }

        private clsChamado_Categoria myCategoria = null;
        private clsUsuario myCriador = null;
        private clsCliente myCliente = null;
        public clsUsuario Criador
        {
            get
            {
                return myCriador;
            }
            set
            {
                myCriador = value;
            }
        }
        public clsCliente Cliente
        {
            get
            {
                return myCliente;
            }
            set
            {
                myCliente = value;
            }
        }

        private string myStatus = string.Empty;
        public string Status
        {
            get
            {
                return myStatus;
            }
            set
            {
                myStatus = value;
            }
        }

        /// <summary>
        /// Filled from present.content_preview; empty when the entry has no present block.
        /// </summary>
        private string myConteudo_Previa = string.Empty;
        public string Conteudo_Previa
        {
            get
            {
                return myConteudo_Previa;
            }
            set
            {
                myConteudo_Previa = value;
            }
        }
        /// <summary>
        /// Filled from present.last_interaction_preview; empty when the entry has no present block.
        /// </summary>
        private string myUltima_Interacao_Previa = string.Empty;
        public string Ultima_Interacao_Previa
        {
            get
            {
                return myUltima_Interacao_Previa;
            }
            set
            {
                myUltima_Interacao_Previa = value;
            }
        }

        private clsUsuario myResponsavel = null;
        public clsUsuario Responsavel
        {
            get
            {
                return myResponsavel;
            }
            set
            {
                myResponsavel = value;
            }
        }

        /// <summary>
        /// Copies one list entry onto this instance. Unlike clsChamado.Carregar, it receives the
        /// data item directly, so there is no data or errors check. The argument must be non-null,
        /// or the first line throws NullReferenceException.
        /// </summary>
        public void Carregar(clsTickets_Data objTickets_Data)
        {
            myID = objTickets_Data.id;
            myCodigo = objTickets_Data.code;
            myAssunto = objTickets_Data.subject;
            // created_at must parse under the current culture; null gives DateTime.MinValue.
            // Unparseable text throws out of Carregar and through clsChamados, ending that page
            // load with Chamados holding only the entries mapped before it.
            myData_Criacao = Convert.ToDateTime(objTickets_Data.created_at);

            if (objTickets_Data.priority != null)
            {
                myPrioridade = new clsChamado_Prioridade()
                {
                    ID = objTickets_Data.priority.id,
                    Nome = objTickets_Data.priority.name
                };
            }
            else
                myPrioridade = null;

            // Blank or missing due and closing dates become DateTime.MinValue instead of being
            // parsed.
            if (!string.IsNullOrWhiteSpace(objTickets_Data.due_date))
                myData_Prazo = Convert.ToDateTime(objTickets_Data.due_date);
            else
                myData_Prazo = DateTime.MinValue;

            if (!string.IsNullOrWhiteSpace(objTickets_Data.closed_at))
                myData_Conclusao = Convert.ToDateTime(objTickets_Data.closed_at);
            else
                myData_Conclusao = DateTime.MinValue;

            // For example, category [] arrives as a JArray, the cast throws InvalidCastException
            // and the catch leaves Categoria null. An object lacking id or name fails the same
            // way, at ToString on the null the indexer returns.
            if (objTickets_Data.category != null)
            {
                try
                {
                    JObject oJObject = (JObject)objTickets_Data.category;
                    if (oJObject.Count > 0)
                    {
                        myCategoria = new clsChamado_Categoria()
                        {
                            ID = oJObject["id"].ToString(),
                            Nome = oJObject["name"].ToString()
                        };
                    }
                }
                catch
                {
                    myCategoria = null;
                }
            }
            else
                myCategoria = null;

            if (objTickets_Data.creator != null)
                myCriador = new clsUsuario()
                {
                    ID = objTickets_Data.creator.id,
                    Nome = objTickets_Data.creator.name,
                    Avatar = objTickets_Data.creator.avatar,
                    Email = objTickets_Data.creator.email
                };
            else
                myCriador = null;

            // The first companies entry, when there is one, becomes Empresa's Nome; an empty list
            // leaves Empresa null.
            if (objTickets_Data.customer != null)
                myCliente = new clsCliente()
                {
                    ID = objTickets_Data.customer.id,
                    Nome = objTickets_Data.customer.name,
                    Avatar = objTickets_Data.customer.avatar,
                    Email = objTickets_Data.customer.email,
                    Empresa = objTickets_Data.customer.companies.Count <= 0 ? null : new clsEmpresa(null) { Nome = objTickets_Data.customer.companies[0] }
                };
            else
                myCliente = null;

            // The three texts come from one block; without it all three become empty strings.
            if (objTickets_Data.present != null)
            {
                Status = objTickets_Data.present.status;
                Conteudo_Previa = objTickets_Data.present.content_preview;
                Ultima_Interacao_Previa = objTickets_Data.present.last_interaction_preview;
            }
            else
            {
                Status = string.Empty;
                Conteudo_Previa = string.Empty;
                Ultima_Interacao_Previa = string.Empty;
            }

            // Same pattern for the responsible user. id, name, avatar and email must all be
            // present, since indexing a missing key gives null and ToString then throws into the
            // catch.
            if (objTickets_Data.user != null)
            {
                try
                {
                    JObject oJObject = (JObject)objTickets_Data.user;
                    if (oJObject.Count > 0)
                    {
                        Responsavel = new clsUsuario()
                        {
                            ID = oJObject["id"].ToString(),
                            Nome = oJObject["name"].ToString(),
                            Avatar = oJObject["avatar"].ToString(),
                            Email = oJObject["email"].ToString(),
                        };
                    }
                }
                catch
                {
                    Responsavel = null;
                }
            }
            else
                Responsavel = null;
        }
    }
}
