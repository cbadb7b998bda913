using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// One pair of active rules that can match the same product but lead to different routes, with
    /// the rows where they overlap.
    /// </summary>
    public class clsGerador_Rota_Regra_Empate
    {
        public int Regra_A { get; private set; }
        public int Regra_B { get; private set; }
        public string Rota_A { get; private set; } = string.Empty;
        public string Rota_B { get; private set; } = string.Empty;
        public bool Mesmos_Atributos { get; private set; }            // as 2 regras usam exatamente os mesmos atributos
        public List<DataRow> Regiao { get; private set; } = new List<DataRow>();   // o caso concreto em que as 2 se sobrepoem

        /// <summary>
        /// The key depends on order, so "3-7" and "7-3" count as different pairs in Novos.
        /// </summary>
        public string Chave => $"{Regra_A}-{Regra_B}";

        /// <summary>
        /// Le os pares de regras ativas que se sobrepoem e que possuem rotas diferentes.
        /// </summary>
        public static List<clsGerador_Rota_Regra_Empate> Verificar(CALTARIX.ConexaoSqlClient objConexao, int gerad_id)
        {
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Verificar_Empate");
            objProcedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, gerad_id, false);
            objProcedure.Adicionar_Parametro("@grrot_id", SqlDbType.Int, DBNull.Value, false);   // todas as regras do produto
            objConexao.Carregar_Stored_Procedure(objProcedure);

            // Tabela 2: a regiao (combinacao de atributos/condicoes) de cada par conflitante
            DataTable tblRegioes = objProcedure.Retorno_DataSet.Tables[1].Copy();

            List<clsGerador_Rota_Regra_Empate> listRetorno = new List<clsGerador_Rota_Regra_Empate>();
            // Result set 0 holds the conflicting pairs and result set 1 their regions; both must
            // come back in that order.
            foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsGerador_Rota_Regra_Empate objEmpate = new clsGerador_Rota_Regra_Empate
                {
                    Regra_A = Convert.ToInt32(dr["regra_a"]),
                    Regra_B = Convert.ToInt32(dr["regra_b"]),
                    Rota_A = Convert.ToString(dr["rota_a"])?.Trim() ?? string.Empty,
                    Rota_B = Convert.ToString(dr["rota_b"])?.Trim() ?? string.Empty,
                    Mesmos_Atributos = Convert.ToBoolean(dr["mesmos_atributos"])
                };

                // filtra a regiao correspondente a este par
                foreach (DataRow drRegiao in tblRegioes.Rows)
                {
                    // Region rows match on the ordered pair only; a row stored as (B, A) does not
                    // attach to pair (A, B).
                    if (Convert.ToInt32(drRegiao["regra_a"]) == objEmpate.Regra_A &&
                        Convert.ToInt32(drRegiao["regra_b"]) == objEmpate.Regra_B)
                    {
                        objEmpate.Regiao.Add(drRegiao);
                    }
                }

                listRetorno.Add(objEmpate);
            }

            return listRetorno;
        }

        /// <summary>
        /// Empates que passaram a existir entre duas queries: os que estao em listDepois mas nao em listAntes.
        /// </summary>
        public static List<clsGerador_Rota_Regra_Empate> Novos(List<clsGerador_Rota_Regra_Empate> listAntes, List<clsGerador_Rota_Regra_Empate> listDepois)
        {
            // An empty listAntes makes every item of listDepois new. Duplicate keys in listDepois
            // are all kept.
            HashSet<string> setAntes = new HashSet<string>(listAntes.Select(x => x.Chave));
            return listDepois.Where(x => !setAntes.Contains(x.Chave)).ToList();
        }

        /// <summary>
        /// A fixed pt-BR culture keeps the comma decimal separator whatever the thread culture is.
        /// </summary>
        private static readonly System.Globalization.CultureInfo myCultura = new System.Globalization.CultureInfo("pt-BR");

        /// <summary>
        /// Monta a combinacao de atributos/valores em que as duas regras se sobrepoem, para exemplo na mensagem.
        /// Ex.: "Categoria = VendedorE" , "Faixa de peso = 5,00 ate 30,00  e  UF entregue = SP"
        /// </summary>
        public string Montar_Exemplo()
        {
            List<string> listRetorno = new List<string>();
            HashSet<int> setAdicionados = new HashSet<int>();   // atributo em comum entra so uma vez

            foreach (DataRow dr in Regiao)
            {
                int iAtributoId = Convert.ToInt32(dr["gratr_id"]);
                // HashSet.Add returns false for an attribute already seen, so only the first
                // region row of each attribute is shown.
                if (!setAdicionados.Add(iAtributoId))
                {
                    continue;
                }

                string sNomeAtributo = Convert.ToString(dr["gratr_nome"])?.Trim() ?? string.Empty;

                if (dr["gratv_id"] != DBNull.Value)
                {
                    // atributo de valor discreto (ex.: Categoria = VendedorE)
                    listRetorno.Add($"{sNomeAtributo} = {Convert.ToString(dr["gratv_descricao"])?.Trim() ?? string.Empty}");
                }
                else
                {
                    // faixa/range (ex.: Faixa de peso = 5,00 ate 30,00)
                    int iPrecisao = Convert.ToInt32(dr["gratr_precisao_decimais"]);
                    // Only one bound goes into the example: the minimum when present, else the
                    // maximum. With precision 2 and a minimum of 5 this gives "5,00".
                    object oValor = dr["valor_minimo"] != DBNull.Value ? dr["valor_minimo"] : dr["valor_maximo"];
                    listRetorno.Add($"{sNomeAtributo} = {Convert.ToDecimal(oValor).ToString("N" + iPrecisao, myCultura)}");
                }
            }

            // une com virgulas e o "e" antes do ultimo
            if (listRetorno.Count > 1)
            {
                // Joins as "A, B e C". One item is returned as is; an empty region gives an empty
                // string.
                return string.Join(", ", listRetorno.Take(listRetorno.Count - 1)) + " e " + listRetorno.Last();
            }
            return string.Join(string.Empty, listRetorno);
        }

        /// <summary>
        /// Mensagem orientativa do par. iRegra_Editada destaca qual regra e a que esta na linha em edicao.
        /// </summary>
        public string Montar_Mensagem(int iRegra_Editada)
        {
            // The first name opens the sentence, hence "Esta" here and lowercase "esta" for the
            // second. A rule that is not the edited one is named with its number and route.
            string sRegra_A = Regra_A == iRegra_Editada ? "Esta regra" : $"A regra nº {Regra_A} (rota \"{Rota_A}\")";
            string sRegra_B = Regra_B == iRegra_Editada ? "esta regra" : $"a regra nº {Regra_B} (rota \"{Rota_B}\")";

            System.Text.StringBuilder sbRetorno = new System.Text.StringBuilder();
            sbRetorno.Append($"{sRegra_A} e {sRegra_B} podem valer ao mesmo tempo para o mesmo produto e levam a rotas diferentes. ");
            sbRetorno.Append($"Exemplo: um produto com {Montar_Exemplo()} atende às duas. ");
            sbRetorno.Append($"Como as duas têm a mesma quantidade de atributos, o sistema não tem como saber qual rota esse produto deve seguir.");
            sbRetorno.AppendLine();
            sbRetorno.AppendLine();
            // When both rules use the same attributes, a more specific rule cannot exist, so the
            // advice changes to removing the overlap.
            if (Mesmos_Atributos)
            {
                sbRetorno.Append("As duas regras usam os mesmos atributos, então uma regra de desempate não resolve: o mesmo caso leva a duas rotas. Tire o valor repetido de uma das regras para que elas não se sobreponham.");
            }
            else
            {
                sbRetorno.Append("Para resolver, crie uma regra com os atributos das duas e escolha a rota desse caso. Ela é mais específica e passa a valer na frente das outras.");
            }
            return sbRetorno.ToString();
        }

        /// <summary>
        /// Monta, a partir do exemplo do empate, as condicoes de uma regra de desempate com os mesmos atributos.
        /// Devolve uma condicao por atributo; o chamador coloca a mesma origem da regra conflitante em todas.
        /// </summary>
        public List<BriveVan.Objetos.Gerador.clsGerador_Produto_Rota_Regra_Condicao> Condicoes_Desempate()
        {
            List<BriveVan.Objetos.Gerador.clsGerador_Produto_Rota_Regra_Condicao> listRetorno = new List<BriveVan.Objetos.Gerador.clsGerador_Produto_Rota_Regra_Condicao>();

            // As in Montar_Exemplo, rows are grouped by attribute: only the first region row of
            // each attribute becomes a condition.
            HashSet<int> setAdicionados = new HashSet<int>();
            foreach (DataRow dr in Regiao)
            {
                if (!setAdicionados.Add(Convert.ToInt32(dr["gratr_id"])))
                {
                    continue;
                }
                BriveVan.Objetos.Gerador.clsGerador_Produto_Rota_Regra_Condicao objCondicao = new BriveVan.Objetos.Gerador.clsGerador_Produto_Rota_Regra_Condicao();
                objCondicao.Atributo_ID = Convert.ToInt32(dr["gratr_id"]);
                objCondicao.Tipo_Valor = (BriveVan.Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor)Convert.ToInt32(dr["gratr_tipo_valor"]);

                if (dr["gratv_id"] != DBNull.Value)
                {
                    objCondicao.Valor_ID = Convert.ToInt32(dr["gratv_id"]);
                }
                // Minimum and maximum are copied independently; a missing bound leaves that
                // property at its default.
                if (dr["valor_minimo"] != DBNull.Value)
                {
                    objCondicao.Valor_Minimo = Convert.ToDecimal(dr["valor_minimo"]);
                }
                if (dr["valor_maximo"] != DBNull.Value)
                {
                    objCondicao.Valor_Maximo = Convert.ToDecimal(dr["valor_maximo"]);
                }

                listRetorno.Add(objCondicao);
            }

            return listRetorno;
        }
    }
}
