/*
 * Checks the return XML of NFe and NFSe by building one DFe_Retorno_NFe worker and one
 * DFe_Retorno_NFSe worker and then running the two in turn. When the caller gives a list of IDs, a
 * folder filter is loaded from the database for those IDs. Each worker passes its informative
 * items up through an event. They are gathered into one shared list, and the whole list is sent
 * out again through CALTARIX_Atualizou_Informativo. Each item works out its own status from the
 * number at the start of its detail text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Negocios.DFe;
using CALTARIX;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// Procura XML de retorno de NFe e NFSe
    /// </summary>
    public class DFe_Retorno : ClasseBaseNegocios
    {
        private readonly List<string> myFiliais;
        /// <summary>
        /// Created on the first add and kept across later scans, so items from both workers and
        /// from the public overload pile up here.
        /// </summary>
        private List<ItemInformativo> myInformativos;
        private List<string> myArquivos_Processados;
        private DFe_Retorno_NFe myRetorno_NFe;
        private DFe_Retorno_NFSe myRetorno_NFSe;
        /// <summary>
        /// Null when the two-argument constructor is used, and then both workers are built with a
        /// null filter.
        /// </summary>
        private readonly List<int> myFiou_ID_Filtro;

        /// <summary>
        /// Raised after every added item, and its arguments carry the whole list built up so far,
        /// not only the new item.
        /// </summary>
        public event System.EventHandler<DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;

        public event System.EventHandler<DFe_Retorno_DFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;

        /// <summary>
        /// Lista de itens com dados informativos a serem exibidos no log do sistema principal
        /// </summary>
        public List<ItemInformativo> Informativos => myInformativos;

        public DFe_Retorno(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Only the reference to the list is kept here. It is read when Preparar_Varreduras first
        /// builds the workers.
        /// </summary>
        public DFe_Retorno(string sID_Sessao, string sString_Conexao, List<int> listFiou_ID)
            : base(sID_Sessao, sString_Conexao)
        {
            myFiou_ID_Filtro = listFiou_ID;
        }

        /// <summary>
        /// Efetua verificação dos retornos de NFe e NFSe
        /// </summary>
        /// <returns></returns>
        public Exception Verificar_Retorno()
        {
            // Errors are returned, not thrown, including those raised while loading the filter or
            // building the workers.
            try
            {
                Preparar_Varreduras();

                // The two scans run one after the other. If the NFe scan throws, the NFSe scan
                // does not run and the catch returns that exception.
                Exception resultado = myRetorno_NFe.Verificar_Retorno();
                Exception resultadoNFSe = myRetorno_NFSe.Verificar_Retorno();

                // The NFe error wins. For example, if NFe returns null and NFSe returns error X,
                // the result is X, and if both fail, only the NFe error comes back.
                if (resultado == null)
                    resultado = resultadoNFSe;

                return resultado;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Prepara objetos de varredura de NFe e NFSe nas pastas correspondentes
        /// </summary>
        private void Preparar_Varreduras()
        {
            // Stays null when there is no ID list, and also when both workers already exist,
            // because the query is skipped then.
            DFe_Pastas_Filtro myFiltro = null;

            if (myFiou_ID_Filtro != null)
            {
                // Once both workers exist, later calls reuse them and make no more database trips.
                if (myRetorno_NFe == null || myRetorno_NFSe == null)
                {
                    ConexaoSqlClient conexao = null;

                    try
                    {
                        conexao = new ConexaoSqlClient(this.myString_Conexao);
                        myFiltro = DFe_Pastas_Filtro.Das_Notas(conexao, myFiou_ID_Filtro);
                    }
                    finally
                    {
                        // The connection is closed only if it reports Open, and this runs whether
                        // Das_Notas finished or threw.
                        if (conexao != null)
                        {
                            if (conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                                conexao.Fechar();
                        }
                    }
                }
            }

            // Workers are built once and kept, so the filter loaded on the first call stays in
            // force for every later scan.
            if (myRetorno_NFe == null)
            {
                myRetorno_NFe = new DFe_Retorno_NFe(mySessao.ID, myString_Conexao, myFiltro);
                // The handler is attached only when the worker is created, so repeated calls never
                // attach it twice.
                myRetorno_NFe.CALTARIX_Adicionou_Informativo += (s, e) => Adicionar_Informativo(e.Informativo);
            }

            if (myRetorno_NFSe == null)
            {
                myRetorno_NFSe = new DFe_Retorno_NFSe(mySessao.ID, myString_Conexao, myFiltro);
                myRetorno_NFSe.CALTARIX_Adicionou_Informativo += (s, e) => Adicionar_Informativo(e.Informativo);
            }
        }

        /// <summary>
        /// Adiciona um novo item no log de informativos com os dados passados e com
        /// o índice de DateTime.Now
        /// </summary>
        /// <param name="arquivo"></param>
        /// <param name="mensagem"></param>
        public void Adicionar_Informativo(string arquivo, string mensagem)
        {
            // The timestamp is local time taken at the moment of this call.
            Adicionar_Informativo(new ItemInformativo()
            {
                GridCol_Data_Hora = System.DateTime.Now,
                GridCol_Arquivo = arquivo,
                GridCol_Detalhes = mensagem
            });
        }

        /// <summary>
        /// Adiciona um novo item no log de informativos
        /// </summary>
        /// <param name="informativo"></param>
        private void Adicionar_Informativo(ItemInformativo informativo)
        {
            // Because the list is created lazily, Informativos returns null until the first item
            // is added.
            if (myInformativos == null)
                myInformativos = new List<ItemInformativo>();

            myInformativos.Add(informativo);

            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno_DFeInformativo_EventArgs()
            {
                Informativos = myInformativos
            });
        }

        /// <summary>
        /// Dados informativos a serem exibidos no log de execução da classe DFe_Retorno
        /// </summary>
        public class ItemInformativo
        {
            /// <summary>
            /// Data e hora do evento
            /// </summary>
            public System.DateTime GridCol_Data_Hora { get; set; } = System.DateTime.MinValue;

            /// <summary>
            /// Arquivo base do evento
            /// </summary>
            public string GridCol_Arquivo { get; set; } = string.Empty;

            /// <summary>
            /// Detalhamento do evento
            /// </summary>
            public string GridCol_Detalhes { get; set; } = string.Empty;

            public bool GridCol_Autorizado
            {
                get
                {
                    // Each of these three flags classifies the text again on every read. At most
                    // one is true, and all are false when the text is Indefinido.
                    return ClassificarStatus(GridCol_Detalhes) == StatusVisualNFe.Autorizado;
                }
            }

            public bool GridCol_Rejeitado
            {
                get
                {
                    return ClassificarStatus(GridCol_Detalhes) == StatusVisualNFe.Rejeitado;
                }
            }

            public bool GridCol_Denegado
            {
                get
                {
                    return ClassificarStatus(GridCol_Detalhes) == StatusVisualNFe.Denegado;
                }
            }

            /// <summary>
            /// Reads the number in front of the first hyphen. For example, "100 - texto" gives 100,
            /// which is Autorizado. "539 - texto" matches none of the listed codes, so it falls to
            /// Rejeitado. "Erro" has no leading number and hyphen, so it is Indefinido.
            /// </summary>
            private static StatusVisualNFe ClassificarStatus(string texto)
            {
                if (string.IsNullOrWhiteSpace(texto))
                    return StatusVisualNFe.Indefinido;

                texto = texto.Trim();

                // pega o código numérico no início da string
                var match = System.Text.RegularExpressions.Regex.Match(texto, @"^(\d+)\s*-");
                if (!match.Success)
                    return StatusVisualNFe.Indefinido;

                // A run of digits too long for an int fails here and is treated as Indefinido.
                if (!int.TryParse(match.Groups[1].Value, out int codigo))
                    return StatusVisualNFe.Indefinido;

                // Autorizado / observação
                if (codigo == 100 || codigo == 150)
                    return StatusVisualNFe.Autorizado;

                // denegado/ cancelado / EPEC
                if (codigo == 110 || codigo == 301 || codigo == 302)
                    return StatusVisualNFe.Denegado;

                // indefinido
                if (codigo == 101 || codigo == 102 || codigo == 135 || codigo == 136 || codigo == 155)
                    return StatusVisualNFe.Indefinido;

                // Rejeitado
                return StatusVisualNFe.Rejeitado;
            }

            /// <summary>
            /// Indefinido covers empty text, text with no leading code and the neutral codes.
            /// </summary>
            public enum StatusVisualNFe
            {
                Autorizado,
                Denegado,
                Rejeitado,
                Indefinido
            }
        }
        /// <summary>
        /// Holds the same list object the class fills, so a handler that keeps it will also see
        /// items added later.
        /// </summary>
        public class DFe_Retorno_DFeInformativo_EventArgs : System.EventArgs
        {
            public List<ItemInformativo> Informativos { get; set; }
        }

        public class DFe_Retorno_DFeAddInformativo_EventArgs : System.EventArgs
        {
            public ItemInformativo Informativo { get; set; }
        }

        public class DFe_Retorno_DFe_Concluido_EventArgs : System.EventArgs
        {
            public List<string> Arquivos_Processados { get; set; }
        }
    }
}
