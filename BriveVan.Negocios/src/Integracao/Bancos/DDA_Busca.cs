using System.Linq;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;

namespace BriveVan.Negocios.Integracao.Bancos {
    /// <summary>
    /// Busca na base de boletos do banco: dado um canal (banco + aplicação da API) e o
    /// intervalo de vencimento, traz os boletos do DDA; e, para um título do contas a pagar,
    /// classifica os boletos que batem com ele.
    /// </summary>
    public static class DDA_Busca {
        /// <summary>
        /// Canal por que a busca procura os boletos: o banco e a aplicação cadastrada nele,
        /// se é de produção ou de homologação, e se o ERP já sabe consultar por esse banco.
        /// </summary>
        public class Canal {
            /// <summary>Código do cadastro da aplicação da API (bapa_id).</summary>
            public int Aplicacao_ID { get; set; }
            /// <summary>Código do banco (001...). Hoje, só 001 é consultado.</summary>
            public string Banco { get; set; } = string.Empty;
            /// <summary>Nome do banco - para o que o usuário vê.</summary>
            public string Banco_Nome { get; set; } = string.Empty;
            /// <summary>Nome do aplicativo, como está no cadastro (bapa_nome) - para o que o usuário vê.</summary>
            public string Aplicacao_Nome { get; set; } = string.Empty;
            /// <summary>Verdadeiro se a aplicação não é de produção.</summary>
            public bool Homologacao { get; set; }
            /// <summary>Verdadeiro se dá para procurar os boletos por essa aplicação.</summary>
            public bool Disponivel { get; set; }
            /// <summary>Como se descreve o canal para o usuário escolher.</summary>
            public string Descricao {
                // For example, "Banco do Brasil, aplicação X, em homologação". The last part is
                // added only outside produção.
                get => Banco_Nome + ", aplicação " + Aplicacao_Nome + (Homologacao ? ", em homologação" : string.Empty);
            }
            public override string ToString() => Descricao;
        }

        /// <summary>
        /// Os canais que o usuário pode escolher para procurar os boletos: as aplicações da
        /// API cadastradas para a filial com o produto DDA.
        /// </summary>
        public static System.Exception Canais(string sFilial_ID, out List<Canal> listCanais, ConexaoSqlClient objConexao = null) {
            // The list is created first, so it is empty rather than null on every path. Query
            // errors are thrown, not returned; a null return means success.
            listCanais = new List<Canal>();
            bool bFechar = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }
                List<KeyValuePair<string, string>> listBancos = Configuracao_API.Bancos_Com_API();
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Banco_API_Aplicacao_Canais");
                objStored.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial_ID, false);
                objStored.Adicionar_Parametro("@produto", SqlDbType.VarChar, "DDA", false);
                objConexao.Carregar_Stored_Procedure(objStored);
                foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows) {
                    // Trimmed so the code compares exactly with the keys of Bancos_Com_API and
                    // with "001".
                    string sBanco = dr["bapa_banco"].ToString().Trim();
                    listCanais.Add(new Canal() {
                        Aplicacao_ID = System.Convert.ToInt32(dr["bapa_id"]),
                        Banco = sBanco,
                        Banco_Nome = listBancos.Where(x => x.Key == sBanco).Select(x => x.Value).FirstOrDefault() ?? ("banco " + sBanco),
                        Aplicacao_Nome = dr["bapa_nome"].ToString().Trim(),
                        Homologacao = dr["bapa_ambiente"].ToString().Trim() != "P",
                        Disponivel = Banco_Disponivel(sBanco)
                    });
                }
                return null;
            }
            finally {
                // Closes only a connection this method opened. A caller's connection stays open.
                // The finally block also runs when the query throws.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Se o ERP já sabe consultar o DDA nesse banco: hoje só o Banco do Brasil.
        /// </summary>
        private static bool Banco_Disponivel(string sBanco) => sBanco == "001";

        /// <summary>
        /// Um resultado da busca na base de boletos do banco: o canal por que se procurou,
        /// os boletos e a gravação deles.
        /// </summary>
        public class Resultado {
            public Canal Canal { get; set; }
            public bool Homologacao { get; set; }
            public List<DDA_Boletos.Boleto> Boletos { get; set; } = new List<DDA_Boletos.Boleto>();
            public string Pagador { get; set; } = string.Empty;
            public DDA_Boletos.Resultado_Gravacao Gravacao { get; set; } = new DDA_Boletos.Resultado_Gravacao();
        }

        /// <summary>
        /// Procura na base de boletos do banco, pelo canal e pelo intervalo de vencimento.
        /// Se o ERP ainda não sabe consultar o DDA nesse banco, volta a mensagem de que a
        /// busca ainda não está disponível por ele.
        /// </summary>
        public static System.Exception Buscar(Canal objCanal, string sFilial_ID, System.DateTime dVencimento_Inicio, System.DateTime dVencimento_Fim, out Resultado objResultado, ConexaoSqlClient objConexao = null) {
            // The out value stays null on every early return.
            objResultado = null;
            if (objCanal == null) return new MensagemInformativa_Exception("Escolha o canal do DDA.");
            System.Exception objExcecao;
            // Only "001" is routed to a bank query. Any other bank returns the informative
            // message, and objResultado stays null.
            if (objCanal.Banco == "001")
                objExcecao = BancoBrasil.DDA.Buscar(sFilial_ID, dVencimento_Inicio, dVencimento_Fim, out objResultado, objConexao);
            else
                return new MensagemInformativa_Exception("A busca no DDA ainda não está disponível pelo " + objCanal.Banco_Nome + ". A aplicação \"" + objCanal.Aplicacao_Nome + "\" está cadastrada, mas o ERP só busca o DDA pelo Banco do Brasil por enquanto.");
            // The channel is attached after the bank call. A null result is left alone.
            if (objResultado != null) objResultado.Canal = objCanal;
            return objExcecao;
        }

        /// <summary>
        /// Resultado da busca para um título do contas a pagar: o título, a busca no banco
        /// (se houve), os boletos que batem com o título e os candidatos dele.
        /// </summary>
        public class Resultado_Titulo {
            /// <summary>O título em conferência.</summary>
            public DDA_Boletos.Titulo_DDA Titulo { get; set; }
            /// <summary>O que veio do banco, se foi preciso buscar.</summary>
            public Resultado Busca { get; set; }
            /// <summary>Os boletos classificados que batem com o título.</summary>
            public List<DDA_Boletos.Boleto_Classificado> Boletos { get; set; } = new List<DDA_Boletos.Boleto_Classificado>();
            /// <summary>Os candidatos do título.</summary>
            public List<DDA_Boletos.Candidato> Candidatos { get; set; } = new List<DDA_Boletos.Candidato>();
        }

        /// <summary>
        /// Classifica os boletos já guardados para o título; se nenhum bate e há canal, busca
        /// no banco na banda de vencimento do título e classifica de novo.
        /// </summary>
        public static System.Exception Buscar_Para_Titulo(string sTitulo_Pkey, Canal objCanal, out Resultado_Titulo objResultado, ConexaoSqlClient objConexao = null) {
            objResultado = null;
            bool bFechar = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }
                System.Exception objExcecao = DDA_Boletos.Situacao_Titulo(sTitulo_Pkey, out DDA_Boletos.Titulo_DDA objTitulo, objConexao);
                if (objExcecao != null) return objExcecao;
                if (objTitulo == null) return new MensagemInformativa_Exception("O título não foi localizado.");
                // A saldo of zero or less counts as closed, so no bank query is made.
                if (objTitulo.Saldo <= 0) return new MensagemInformativa_Exception("O título " + objTitulo.Documento + " não está em aberto: não há boleto a procurar.");
                Resultado_Titulo objLido = new Resultado_Titulo() { Titulo = objTitulo };
                objExcecao = Ler_Para_Titulo(objLido, objConexao);
                if (objExcecao != null) return objExcecao;
                // The bank is queried only when nothing stored matches and a channel was given.
                // With a null channel, the stored classification is returned as is, even if it is
                // empty.
                if (objLido.Boletos.Count == 0 && objCanal != null) {
                    int iTolerancia = DDA_Boletos.Tolerancia_Vencimento(objConexao);
                    // The band is centred on the title's due date. With tolerance 3 and due date
                    // 10, it runs from day 7 to day 13. The title's own branch is used.
                    objExcecao = Buscar(objCanal, objTitulo.Filial_ID, objTitulo.Vencimento.AddDays(-iTolerancia), objTitulo.Vencimento.AddDays(iTolerancia), out Resultado objCarregado, objConexao);
                    if (objExcecao != null) return objExcecao;
                    objLido.Busca = objCarregado;
                    // Reclassifies after the fetch. Ler_Para_Titulo replaces Candidatos and
                    // Boletos, so the first pass leaves nothing behind.
                    objExcecao = Ler_Para_Titulo(objLido, objConexao);
                    if (objExcecao != null) return objExcecao;
                }
                // Set only on success, so a caller sees either a full result or null.
                objResultado = objLido;
                return null;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }

        /// <summary>Classifica o que já está guardado para o título: os candidatos dele e os boletos que batem com ele.</summary>
        private static System.Exception Ler_Para_Titulo(Resultado_Titulo objLido, ConexaoSqlClient objConexao) {
            System.Exception objExcecao = DDA_Boletos.Classificar_Para_Titulo(objLido.Titulo.Filial_ID, objLido.Titulo.Titulo_ID, objLido.Titulo.Vencimento, out List<DDA_Boletos.Boleto_Classificado> listClassificados, out List<DDA_Boletos.Candidato> listCandidatos, objConexao);
            if (objExcecao != null) return objExcecao;
            int iTitulo = objLido.Titulo.Titulo_ID;
            // Classificar_Para_Titulo can return candidates for other titles. Only this title's
            // candidates are kept.
            objLido.Candidatos = listCandidatos.Where(c => c.Titulo_ID == iTitulo).ToList();
            // The set removes repeated boleto IDs, so a boleto that appears in several candidates
            // is tested once.
            HashSet<int> setBoletos = new HashSet<int>(objLido.Candidatos.Select(c => c.Boleto_ID));
            // Boletos de que o título é candidato ou que já estão vinculados a ele.
            objLido.Boletos = listClassificados.Where(b => setBoletos.Contains(b.Boleto_ID) || b.Titulo_ID_Vinculado == iTitulo).ToList();
            return null;
        }
    }
}
