/*
 * Holds one ticket in the library's own model and fills it from the API. A caller sets ID and
 * calls Carregar(), which fetches the ticket through clsTicket.Get using the session passed to the
 * constructor. It then hands the reply to Carregar(clsTicket), which also accepts a reply fetched
 * elsewhere. The nested priority, creator, customer, interactions and responsible user become new
 * clsChamado_Prioridade, clsUsuario, clsCliente and clsChamado_Interacao instances. A reply
 * without data is turned into an exception built from errors.message and status_code.
 */
using CALTARIX.Desk360.API;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALTARIX.Desk360
{
    public class clsChamado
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

        /// <summary>
        /// DateTime.MinValue is the default and is also what Carregar stores when the reply gives
        /// no usable date; Data_Prazo and Data_Conclusao follow the same convention.
        /// </summary>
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

        /// <summary>
        /// Starts as an empty list, not null, so callers can enumerate it before any load; Carregar
        /// swaps in a new list instead of clearing this one.
        /// </summary>
        private List<clsChamado_Interacao> myInteracoes = new List<clsChamado_Interacao>();
        public List<clsChamado_Interacao> Interacoes
        {
            get
            {
                return myInteracoes;
            }
            set
            {
                myInteracoes = value;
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
        /// <summary>
        /// Session supplying Endpoint and Token for Carregar() and passed on to the clsEmpresa
        /// built for the customer; it must be non-null before Carregar() reads it.
        /// </summary>
        private clsDesk360 myDesk360;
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
        public clsChamado_Categoria Categoria
        {
            get
            {
                return myCategoria;
            }
            set
            {
                myCategoria = value;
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

        public clsChamado(clsDesk360 objDesk360)
        {
            myDesk360 = objDesk360;
        }

        /// <summary>
        /// ID must be set first, because the check stops a request whose {id} segment would be
        /// empty. On a reply with data the work happens in the overload below, which repeats the
        /// data check itself.
        /// </summary>
        public void Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw new Exception("ID não preenchido");
            }

            clsTicket oTicket = clsTicket.Get(myDesk360.Endpoint, myDesk360.Token, myID);

            if (oTicket.data != null)
            {
                Carregar(oTicket);
            }
            else
            {
                // status_code here is the field from the reply body. When the body carried neither
                // data nor errors, the generic message is used.
                if (oTicket.errors != null)
                    throw new Exception("Status Code: " + oTicket.status_code + " | Message: " + oTicket.errors.message);
                else
                    throw new Exception("Erro desconhecido");
            }
        }

        /// <summary>
        /// Copies the reply onto this instance field by field, in order. A throw partway, such as a
        /// FormatException from an unparseable date, leaves the fields assigned before it already
        /// changed.
        /// </summary>
        public void Carregar(clsTicket objTicket)
        {
            if (objTicket.data != null)
            {
                myID = objTicket.data.id;
                myCodigo = objTicket.data.code;
                myAssunto = objTicket.data.subject;
                // Convert.ToDateTime parses with the current culture and returns DateTime.MinValue
                // for a null string, but throws FormatException on text it cannot parse.
                myData_Criacao = Convert.ToDateTime(objTicket.data.created_at);
                if (objTicket.data.priority != null)
                {
                    myPrioridade = new clsChamado_Prioridade()
                    {
                        ID = objTicket.data.priority.id,
                        Nome = objTicket.data.priority.name
                    };
                }
                else
                    myPrioridade = null;

                // A new list each time, so interactions from an earlier load are not kept or
                // appended to.
                myInteracoes = new List<clsChamado_Interacao>();
                foreach (clsTicket_Interactions oInteractions in objTicket.data.interactions)
                {
                    clsChamado_Interacao oInteracao = new clsChamado_Interacao();
                    oInteracao.Conteudo = oInteractions.content;
                    oInteracao.Data_Criacao = Convert.ToDateTime(oInteractions.created_at);
                    oInteracao.Data_Alteracao = Convert.ToDateTime(oInteractions.updated_at);
                    oInteracao.Comentarios = new List<clsChamado_Interacao_Comentario>();
                    foreach (clsTicket_Interactions_Comments oComments in oInteractions.comments)
                    {
                        clsChamado_Interacao_Comentario oComentario = new clsChamado_Interacao_Comentario();
                        oComentario.Conteudo = oComments.content;
                        oComentario.Data_Criacao = Convert.ToDateTime(oComments.created_at);
                        oComentario.Usuario = new clsUsuario()
                        {
                            ID = oComments.user_id,
                            Nome = oComments.username
                        };

                        oInteracao.Comentarios.Add(oComentario);
                    }
                    // The interaction author also gets the avatar from the present block, whereas
                    // comment authors above get only ID and name.
                    oInteracao.Usuario = new clsUsuario() { ID = oInteractions.user_id, Nome = oInteractions.username, Avatar = oInteractions.present.avatar };
                    oInteracao.Anexos = new List<clsChamado_Interacao_Anexo>();
                    // Each attachment keeps only path and size; name, hash and o_path are not
                    // copied.
                    foreach (var oAnexos in oInteractions.attachments)
                    {
                        clsChamado_Interacao_Anexo oChamado_Anexo = new clsChamado_Interacao_Anexo();
                        oChamado_Anexo.Caminho = oAnexos.path;
                        try
                        {
                            oChamado_Anexo.Tamanho = Convert.ToDouble(oAnexos.size);
                        }
                        catch (Exception e)
                        {
                            oChamado_Anexo.Tamanho = 0;
                        }

                        oInteracao.Anexos.Add(oChamado_Anexo);
                    }

                    myInteracoes.Add(oInteracao);
                }

                // A blank or missing due date becomes DateTime.MinValue rather than reaching
                // Convert.ToDateTime; closed_at below is handled the same way.
                if (!string.IsNullOrWhiteSpace(objTicket.data.due_date))
                    myData_Prazo = Convert.ToDateTime(objTicket.data.due_date);
                else
                    myData_Prazo = DateTime.MinValue;

                if (!string.IsNullOrWhiteSpace(objTicket.data.closed_at))
                    myData_Conclusao = Convert.ToDateTime(objTicket.data.closed_at);
                else
                    myData_Conclusao = DateTime.MinValue;

                // category is a raw JSON token. A JSON object is cast to JObject and must have
                // both id and name. An array fails the cast, and a missing key makes the indexer
                // return null so ToString throws; the catch turns both cases into a null
                // Categoria.
                if (objTicket.data.category != null)
                {
                    try
                    {
                        Newtonsoft.Json.Linq.JObject oJObject = (Newtonsoft.Json.Linq.JObject)objTicket.data.category;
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

                if (objTicket.data.creator != null)
                    myCriador = new clsUsuario()
                    {
                        ID = objTicket.data.creator.id,
                        Nome = objTicket.data.creator.name,
                        Avatar = objTicket.data.creator.avatar,
                        Email = objTicket.data.creator.email
                    };
                else
                    myCriador = null;

                // Empresa receives only the first company name and this ticket's session, so it
                // can later load itself once given an ID; an empty companies list leaves Empresa
                // null.
                if (objTicket.data.customer != null)
                    myCliente = new clsCliente()
                    {
                        ID = objTicket.data.customer.id,
                        Nome = objTicket.data.customer.name,
                        Avatar = objTicket.data.customer.avatar,
                        Email = objTicket.data.customer.email,
                        Empresa = objTicket.data.customer.companies.Count <= 0 ? null : new clsEmpresa(myDesk360) { Nome = objTicket.data.customer.companies[0] }
                    };
                else
                    myCliente = null;

                // Status takes present.status rather than status_id; with no present block it
                // becomes an empty string.
                if (objTicket.data.present != null)
                    Status = objTicket.data.present.status;
                else
                    Status = string.Empty;

                // Same JObject handling as category, here requiring id, name, avatar and email. A
                // user object lacking any of them throws inside the try and leaves Responsavel
                // null.
                if (objTicket.data.user != null)
                {
                    try
                    {
                        Newtonsoft.Json.Linq.JObject oJObject = (Newtonsoft.Json.Linq.JObject)objTicket.data.user;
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
            else
            {
                // Reached when a reply passed in directly has no data; the messages match those of
                // Carregar() above.
                if (objTicket.errors != null)
                    throw new Exception("Status Code: " + objTicket.status_code + " | Message: " + objTicket.errors.message);
                else
                    throw new Exception("Erro desconhecido");
            }
        }
    }
}
