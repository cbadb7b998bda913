using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using clsPreenchimento = BriveVan.Negocios.Gerador_Produto.Gerador.clsPreenchimento;

namespace BriveVan.Negocios.Gerador_Produto
{
    /// <summary>
    /// Holds one attribute and the values loaded for it. Carregar_Valores fills Valores and
    /// Motivo_Sem_Valores.
    /// </summary>
    public class Gerador_Atributo : ClasseBaseNegocios
    {
        private clsGerador_Produto_Atributo myAtributo;
        private List<ValorAtributo> myValores;

        /// <summary>
        /// Validar_Texto applies this limit to the trimmed text.
        /// </summary>
        public const Int32 cntTamanho_Texto = 120;

        //Retornar o item atual
        public clsGerador_Produto_Atributo Item
        {
            get
            {
                return myAtributo;
            }
        }

        //Retornar os valores já formatados para o grid
        public List<ValorAtributo> Valores
        {
            // This stays null until Carregar_Valores has run.
            get
            {
                return myValores;
            }
        }

        //Motivo pelo qual não há valores para escolher (quando o Poka-Yoke zerou a lista) — em branco quando há valores normalmente
        public string Motivo_Sem_Valores { get; private set; } = string.Empty;

        //Construtor da classe
        public Gerador_Atributo(clsGerador_Produto_Atributo atributo, string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
            //Inicializa a propriedade
            myAtributo = atributo;
        }

        //Carregar os valores deste item (já levando em consideração o que já foi respondido antes no mesmo fluxo); Motivo_Sem_Valores explica o porquê de a lista vir vazia quando o Poka-Yoke bloqueia tudo
        public void Carregar_Valores(List<clsPreenchimento> preenchimento)
        {
            //Preenche os registros temporários de interceptação do fluxo
            this.Preencher_Dados_Interceptacao_Fluxo(preenchimento);

            // This is cleared on every load so a reason from an earlier load is not left showing.
            Motivo_Sem_Valores = string.Empty;

            //Cria o objeto de conexão
            ConexaoSqlClient objConexao = null;

            try
            {
                //Cria o objeto
                objConexao = new ConexaoSqlClient(myString_Conexao);

                //Pegar os resultados da interceptação do fluxo, caso tenha sido executado interceptação do fluxo para o atributo em destaque
                Stored_Procedure objStored_Procedure = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_POKA_YOKE");

                //Adiciona os parâmetros para a execução do procedimento
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                // The _In and _Out reads below take only the session id, so they see whatever this
                // call and Preencher_Dados_Interceptacao_Fluxo left for this session. This call
                // has to run before the loaders.
                objStored_Procedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myAtributo.Gerador_Produto_ID);
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);

                //Executa o procedimento
                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                //Instancia a lista
                myValores = new List<ValorAtributo>();

                //Verifica qual o tipo de valor para poder executar o método correto para carregar os resultados para a tela
                if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Lista_Valores)
                {
                    //Executa o método para os valores de lista
                    this._Carregar_Valores_Lista(objConexao, preenchimento);
                }
                else if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                {
                    //Executa o método para os códigos de produto
                    this._Carregar_Valores_Produto(objConexao, preenchimento);
                }
                else if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                {
                    //Executa o método para valor numérico forçado
                    this._Carregar_Valor_Numerico_Forcado(objConexao, preenchimento);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                //Encerra a conexão
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    //Finaliza a conexão
                    objConexao.Fechar();
                }
            }
        }

        //Carregar os valores de lista no grid
        private void _Carregar_Valores_Lista(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            /*O fluxo de aprovação de substituto pode acessar da tela Interceptação O.F. Fora do Fluxo e nesse caso a interceptação já roda com tudo salvo, inclusive a resposta desejada do atributo, com seus códigos salvos na tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores. Nesse caso não deve executar o Poka-Yoke e baseia-se nessa tabela da Interceptacao_Fluxo ao invés da tabela Gerador_Produto_Atributos_Valores (que possui os códigos inteiros). A tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores contém guardados apenas os valores digitados ao invés dos códigos inteiros.*/

            //FINALIDADE: Caso haja alguma informação na tabela temporária Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores é porque a interceptação do fluxo já executou e os resultados foram inseridos na tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores por completo, com todos os valores desejados que chegaram até o último atributo respondido

            //Pegar os resultados da interceptação do fluxo
            DataSet Resultado_Interceptacao = this.Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(objConexao);

            // When interception rows exist they are shown as they are. No Poka-Yoke evaluation or
            // blocked filter runs, and Motivo_Sem_Valores stays empty even if there are no rows
            // for this attribute.
            if (Resultado_Interceptacao.Tables[0].Rows.Count > 0)
            {
                //Percorre todas as linhas retornadas na interceptação do fluxo para a tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores, que representam os dados digitados pelo usuário durante toda a cadeia de execução do fluxo de aprovação de substituto
                foreach (DataRow Linha in Resultado_Interceptacao.Tables[0].Rows)
                {
                    //Cria o objeto
                    ValorAtributo objValor = new ValorAtributo()
                    {
                        GridCol_Observacoes = Linha["gratv_observacoes"].ToString(),
                        GridCol_Lista_Valor_Literal = Linha["gratv_valor_literal"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(Linha["ifgpkin_gratv_id"]),
                    };

                    //Adiciona na lista de valores
                    myValores.Add(objValor);
                }
            }
            else
            {
                //Avaliar o Poka-Yoke uma vez para este atributo (mesmo caso de _Carregar_Valores_Produto) — some valor por valor do que o Poka-Yoke bloqueia; a frase do motivo só é montada se a lista sair vazia
                clsAvaliacao Avaliacao = this.Avaliar_PokaYoke(objConexao, preenchimento);
                // When the session's _Out read returns any ids, that set replaces the evaluated
                // Bloqueados entirely instead of being added to it.
                System.Collections.Generic.HashSet<int> Bloqueados = this.Bloqueados(objConexao, Avaliacao);

                //Caso não haja a informação original digitada pelo usuário porque não executou a interceptação do fluxo ainda, pegar todos os valores disponíveis nesse caso, da tabela Gerador_Produto_Atributos_Valores
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista");

                //Adiciona o ID do atributo
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);

                //Carrega o resultado da procedure em um DataSet
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                //Percorre todas as linhas
                foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    if (!Valor_Permitido(Convert.ToInt32(Linha["gratv_id"]), Avaliacao, Bloqueados))
                    {
                        continue;
                    }

                    //Cria o objeto
                    ValorAtributo objValor = new ValorAtributo()
                    {
                        GridCol_Observacoes = Linha["gratv_observacoes"].ToString(),
                        GridCol_Lista_Valor_Literal = Linha["gratv_valor_literal"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(Linha["gratv_id"]),
                    };

                    //Adiciona na lista de valores
                    myValores.Add(objValor);
                }

                // A reason is built only when some rule fired. An attribute that simply has no
                // values at all returns an empty list with an empty reason.
                if (myValores.Count == 0 && Avaliacao.Regras_Que_Valeram.Count > 0)
                {
                    Motivo_Sem_Valores = this.Montar_Motivo(objConexao, Avaliacao);
                }
            }
        }

        //Carregar os valores de códigos de produto no grid
        private void _Carregar_Valores_Produto(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            //FINALIDADE: Caso haja alguma informação na tabela temporária Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores é porque a interceptação do fluxo já executou e os resultados foram inseridos na tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores por completo, com todos os valores desejados que chegaram até o último atributo respondido

            //Pegar os resultados da interceptação do fluxo
            DataSet Resultado_Interceptacao = this.Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(objConexao);

            if (Resultado_Interceptacao.Tables[0].Rows.Count > 0)
            {
                //Percorre todas as linhas retornadas na interceptação do fluxo para a tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores, que representam os dados digitados pelo usuário durante toda a cadeia de execução do fluxo de aprovação de substituto
                foreach (DataRow Linha in Resultado_Interceptacao.Tables[0].Rows)
                {
                    //Cria o objeto
                    ValorAtributo objValor = new ValorAtributo()
                    {
                        GridCol_Codigo = Linha["prod_bar__code"].ToString(),
                        GridCol_Descricao = Linha["prod_desc"].ToString(),
                        GridCol_UN = Linha["prod_unit"].ToString(),
                        GridCol_Saldo_Fisico = Convert.ToDecimal(Linha["Saldo_Total"]),
                        GridCol_Observacoes = Linha["gratv_observacoes"].ToString(),
                        GridCol_Prod_Pkey = Linha["prod_pkey"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(Linha["ifgpkin_gratv_id"]),
                    };

                    //Adiciona na lista de valores
                    myValores.Add(objValor);
                }
            }
            else
            {
                //Avaliar o Poka-Yoke uma vez para este atributo (mesmo caso de _Carregar_Valores_Lista) — some produto por produto do que o Poka-Yoke bloqueia; a frase do motivo só é montada se a lista sair vazia
                clsAvaliacao Avaliacao = this.Avaliar_PokaYoke(objConexao, preenchimento);
                System.Collections.Generic.HashSet<int> Bloqueados = this.Bloqueados(objConexao, Avaliacao);

                //Caso não haja a informação original digitada pelo usuário porque não executou a interceptação do fluxo ainda, pegar todos os valores disponíveis nesse caso, da tabela Gerador_Produto_Atributos_Valores
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Produto");

                //Adiciona o ID do atributo
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);

                //Carrega o resultado da procedure em um DataSet
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                //Percorre todas as linhas
                foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    if (!Valor_Permitido(Convert.ToInt32(Linha["gratv_id"]), Avaliacao, Bloqueados))
                    {
                        continue;
                    }

                    //Cria o objeto
                    ValorAtributo objValor = new ValorAtributo()
                    {
                        GridCol_Codigo = Linha["prod_bar__code"].ToString(),
                        GridCol_Descricao = Linha["prod_desc"].ToString(),
                        GridCol_UN = Linha["prod_unit"].ToString(),
                        GridCol_Saldo_Fisico = Convert.ToDecimal(Linha["Saldo_Total"]),
                        GridCol_Observacoes = Linha["gratv_observacoes"].ToString(),
                        GridCol_Prod_Pkey = Linha["prod_pkey"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(Linha["gratv_id"]),
                    };

                    //Adiciona na lista de valores
                    myValores.Add(objValor);
                }

                if (myValores.Count == 0 && Avaliacao.Regras_Que_Valeram.Count > 0)
                {
                    Motivo_Sem_Valores = this.Montar_Motivo(objConexao, Avaliacao);
                }
            }
        }

        //Carregar o valor numérico forçado, caso tenha sido executado interceptação do fluxo para o atributo em destaque e a tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Numeros esteja preenchida
        private void _Carregar_Valor_Numerico_Forcado(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            DataSet objDataSet = this.Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In(objConexao);

            // Exactly one row is required. Zero rows, or more than one, fall through to the rule
            // evaluation below.
            if (objDataSet.Tables[0].Rows.Count == 1)
            {
                ValorAtributo objValor = new ValorAtributo()
                {
                    Valor_Numerico_Forcado = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["ifgpkin_valor_numerico"]),
                };

                myValores.Add(objValor);

                return;
            }

            //Avaliar o Poka-Yoke uma vez para este atributo (mesmo caso das outras duas funções de carregamento)
            clsAvaliacao Avaliacao = this.Avaliar_PokaYoke(objConexao, preenchimento);

            //Sem "Permitir" nas regras que valem como resposta até aqui, o valor não é forçado na tela — o que for fora de faixa vai ser apanhado pelo aviso ao avançar
            if (!Avaliacao.Tem_So_Permite)
            {
                // Without a Permitir nothing is forced and no reason is set.
                return;
            }

            //Com faixa não exata (mínimo ≠ máximo) em algum "Permitir" não há como escolher um único número; dos números exatos (mínimo = máximo) ficam os que não caem em um "Bloquear" que também vale; se sobrar exatamente um, ele é escolhido sozinho na tela
            if (Avaliacao.Faixas_Permitidas.Any(x => !x.Exata))
            {
                // A Permitir that gave only value ids and no ranges leaves Faixas_Permitidas
                // empty. That skips this return and leads to the zero-candidate reason below.
                return;
            }

            // Example: permitted exact ranges 5, 5 and 10 with a blocked range 8 to 12 give
            // Distinct {5, 10}; 10 falls in the block, so only 5 is left and it is forced.
            // Minimo.Value is always set here because the check above has already returned when
            // any permitted range was not exact.
            List<decimal> Provaveis = Avaliacao.Faixas_Permitidas.Select(x => x.Minimo.Value).Distinct().Where(x => !Avaliacao.Faixas_Bloqueadas.Any(f => f.Contem(x))).ToList();

            // Two or more candidates force nothing and leave Motivo_Sem_Valores empty.
            if (Provaveis.Count == 1)
            {
                myValores.Add(new ValorAtributo() { Valor_Numerico_Forcado = Provaveis[0] });
            }
            else if (Provaveis.Count == 0)
            {
                // Nothing survived the blocks, so the reason explains the empty choice.
                Motivo_Sem_Valores = this.Montar_Motivo(objConexao, Avaliacao);
            }
        }

        //Executa a procedure para pegar o valor preenchido no procedimento de Interceptação do fluxo, rastreado pelo atributo de destaque a interceptação do fluxo, para os grids de valor numérico ou de códigos de produto
        private DataSet Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(ConexaoSqlClient objConexao)
        {
            //Pegar os resultados da interceptação do fluxo
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In");

            //Adiciona os parâmetros para a execução do procedimento
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            //Carrega o resultado da procedure em um DataSet
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }

        //Executa a procedure para pegar os valores que foram bloqueados entre os produtos já apresentados para escolha na tabela de destino proveniente da interceptação do fluxo
        private List<string> Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out(ConexaoSqlClient objConexao)
        {
            List<string> Valores = new List<string>();

            //Pegar os resultados da interceptação do fluxo
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out");

            //Adiciona os parâmetros para a execução do procedimento
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            //Carrega o resultado da procedure em um DataSet
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Ids are kept as text and converted back in Bloqueados; text that is not an
                // integer makes Convert.ToInt32 throw.
                Valores.Add(Linha["ifgpkou_gratv_id"].ToString());
            }

            return Valores;
        }

        //Executa a função para pegar os numeros que foram utilizadas em preencher no procedimento de Interceptação do fluxo, rastreado pelo atributo de destaque a interceptação do fluxo
        private DataSet Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In(ConexaoSqlClient objConexao)
        {
            //Pegar os resultados da interceptação do fluxo
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In");

            //Adiciona os parâmetros para a execução do procedimento
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            //Carrega o resultado da procedure em um DataSet
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }

        //Avalia o Poka-Yoke de um atributo contra as respostas do fluxo — regras, ações e condições são lidas uma vez e filtradas em memória por regra
        private clsAvaliacao Avaliar_PokaYoke(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            clsAvaliacao objAvaliacao = new clsAvaliacao();

            //Pegar os resultados do PokaYoke
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_PokaYoke");

            //Adiciona os parâmetros para a execução do procedimento
            objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);

            //Carrega o resultado da procedure em um DataSet
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            //Atualiza o DataSet para a variável objeto DataTable
            DataTable Regras = objStored_Procedure.Retorno_DataSet.Tables[0];
            // The procedure must return three result sets in this order: rules, actions,
            // conditions.
            DataTable Acoes = objStored_Procedure.Retorno_DataSet.Tables[1];
            DataTable Condicoes = objStored_Procedure.Retorno_DataSet.Tables[2];

            foreach (DataRow Linha in Regras.Rows)
            {
                Int32 iGrpkr_ID = Convert.ToInt32(Linha["grpkr_id"]);
                List<clsCondicao> Regra_Condicoes = new List<clsCondicao>();

                foreach (DataRow CondLinha in Condicoes.Select(string.Format("grpkc_grpkr_id = {0}", iGrpkr_ID)))
                {
                    clsCondicao objCondicao = new clsCondicao()
                    {
                        Atributo_ID = Convert.ToInt32(CondLinha["grpkc_gratr_id"]),
                        Exceto = Convert.ToBoolean(CondLinha["grpkc_exceto"]),
                    };

                    // A condition with a value id compares chosen values. Otherwise it is a range,
                    // and a range with both ends null contains every number.
                    if (CondLinha["grpkc_gratv_id"] != DBNull.Value)
                    {
                        objCondicao.Valor_ID = Convert.ToInt32(CondLinha["grpkc_gratv_id"]);
                    }
                    else
                    {
                        objCondicao.Faixa = Ler_Faixa(CondLinha["grpkc_valor_minimo"], CondLinha["grpkc_valor_maximo"]);
                    }

                    Regra_Condicoes.Add(objCondicao);
                }

                // A rule whose conditions fail adds nothing, including no entry in
                // Regras_Que_Valeram.
                if (!Condicoes_Atendidas(Regra_Condicoes, preenchimento))
                {
                    continue;
                }

                // Only action 1 counts as Permitir; any other value takes the Bloquear branch.
                bool bEhPermitir = Convert.ToInt32(Linha["grpkr_acao"]) == 1;

                objAvaliacao.Regras_Que_Valeram.Add(iGrpkr_ID);

                if (bEhPermitir)
                {
                    // This is set even when the rule has no actions, and then Permitidos stays
                    // empty. In that case Valor_Permitido rejects every list or product value, and
                    // every typed number fails the range check.
                    objAvaliacao.Tem_So_Permite = true;
                }

                foreach (DataRow AcaoLinha in Acoes.Select(string.Format("grpka_grpkr_id = {0}", iGrpkr_ID)))
                {
                    // An action with a value id goes to the id sets, which drop duplicates across
                    // rules. An action without one adds a range.
                    if (AcaoLinha["grpka_gratv_id"] != DBNull.Value)
                    {
                        Int32 iGratv_ID = Convert.ToInt32(AcaoLinha["grpka_gratv_id"]);

                        if (bEhPermitir)
                        {
                            objAvaliacao.Permitidos.Add(iGratv_ID);
                        }
                        else
                        {
                            objAvaliacao.Bloqueados.Add(iGratv_ID);
                        }
                    }
                    else
                    {
                        clsFaixa objFaixa = Ler_Faixa(AcaoLinha["grpka_valor_minimo"], AcaoLinha["grpka_valor_maximo"]);

                        if (bEhPermitir)
                        {
                            objAvaliacao.Faixas_Permitidas.Add(objFaixa);
                        }
                        else
                        {
                            objAvaliacao.Faixas_Bloqueadas.Add(objFaixa);
                        }
                    }
                }
            }

            return objAvaliacao;
        }

        //Lê um mínimo e um máximo vindos do banco (nulos viram nulo na faixa)
        private static clsFaixa Ler_Faixa(object oMinimo, object oMaximo)
        {
            // A DBNull bound becomes null, which leaves that end of the range open.
            return new clsFaixa()
            {
                Minimo = (oMinimo != DBNull.Value) ? Convert.ToDecimal(oMinimo) : (decimal?)null,
                Maximo = (oMaximo != DBNull.Value) ? Convert.ToDecimal(oMaximo) : (decimal?)null,
            };
        }

        //Regra dispara se TODAS as condições são atendidas — escolhas do mesmo atributo valem por "ou", atributos diferentes valem por "e"
        private static bool Condicoes_Atendidas(List<clsCondicao> listCondicoes, List<clsPreenchimento> preenchimento)
        {
            //Regra sem condição nenhuma não dispara
            if (listCondicoes.Count == 0)
            {
                // A rule with no conditions never fires, so its actions are never applied and it
                // never reaches Regras_Que_Valeram.
                return false;
            }

            // Conditions are grouped by attribute. Any condition in a group can satisfy that
            // group, but every group must be satisfied.
            foreach (var Grupo in listCondicoes.GroupBy(x => x.Atributo_ID))
            {
                // Only the first answer for an attribute is used; later duplicates are ignored.
                var objPreenchido = preenchimento.FirstOrDefault(x => x.Atributo != null && x.Atributo.ID == Grupo.Key);

                // An unanswered attribute fails the whole rule, even when its condition is an
                // Exceto.
                if (objPreenchido == null || objPreenchido.Valor_Atributo == null)
                {
                    return false;
                }

                // Value conditions are compared as text against Valor_Atributo.ID, so id 42
                // matches "42" but not "042" or " 42".
                bool bBateu;

                // If any condition in the group has a range, the whole group is compared as
                // numbers. Conditions without a range in that group are ignored, and Exceto has no
                // effect on this branch.
                if (Grupo.Any(x => x.Faixa != null))
                {
                    //Condição por outra forma de valores (numérico) dentro dos limites da faixa
                    decimal dValor = objPreenchido.Valor_Atributo.Valor_Numerico;

                    // Decimal.MinValue marks an answer with no number, so it never matches.
                    // Example: with a range of 10 to 20, an answer of 15 matches and an unanswered
                    // number does not.
                    bBateu = (dValor != Decimal.MinValue) && Grupo.Any(x => (x.Faixa != null) && x.Faixa.Contem(dValor));
                }
                else
                {
                    //Condição por valor escolhido da lista (codigo de produto ou lista literal)
                    bBateu = Grupo.Any(x => Convert.ToString(x.Valor_ID) == objPreenchido.Valor_Atributo.ID);

                    //O "exceto" da primeira condição do grupo vale para o grupo todo
                    if (Grupo.First().Exceto)
                    {
                        // Example: the chosen id is 7 and the group is {7, 9} with Exceto on the
                        // first row, so the rule fails; choosing 8 passes. Exceto flags on the
                        // other rows of the group are never read.
                        bBateu = !bBateu;
                    }
                }

                if (!bBateu)
                {
                    return false;
                }
            }

            return true;
        }

        //Ids dos valores bloqueados — do resultado da interceptação do fluxo quando houver, senão os calculados na avaliação
        private System.Collections.Generic.HashSet<int> Bloqueados(ConexaoSqlClient objConexao, clsAvaliacao objAvaliacao)
        {
            // This read runs on every call, so the _Out rows can change which ids are blocked for
            // each load.
            List<string> ImportadosOut = this.Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out(objConexao);

            if (ImportadosOut.Count == 0)
            {
                return objAvaliacao.Bloqueados;
            }

            System.Collections.Generic.HashSet<int> setImportadosOut = new System.Collections.Generic.HashSet<int>(ImportadosOut.Select(x => Convert.ToInt32(x)));

            return setImportadosOut;
        }

        //Decisão para cada valor virar opção: não pode estar bloqueado e, havendo algum Permitir válido, tem que combinar com ele (os Bloquear vencem no mesmo valor)
        private static bool Valor_Permitido(int iGratv_id, clsAvaliacao objAvaliacao, System.Collections.Generic.HashSet<int> setBloqueados)
        {
            // When a Permitir rule fired, the id must be listed as permitted, and the blocked
            // check still runs afterwards, so an id that is both permitted and blocked is
            // rejected. setBloqueados may come from the _Out read rather than from this
            // evaluation.
            if (objAvaliacao.Tem_So_Permite && !objAvaliacao.Permitidos.Contains(iGratv_id))
            {
                return false;
            }

            return !setBloqueados.Contains(iGratv_id);
        }

        //Frases das regras que valeram (base da mensagem de motivo de lista vazia e do aviso de fora da faixa no campo numérico)
        private System.Collections.Generic.List<string> Frases_Das_Regras(ConexaoSqlClient objConexao, clsAvaliacao objAvaliacao)
        {
            System.Collections.Generic.List<string> ListFrases = new System.Collections.Generic.List<string>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Listar_Frases");

            objStored_Procedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myAtributo.Gerador_Produto_ID);
            objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Only rules that fired are listed, in the order the procedure returns them.
                if (objAvaliacao.Regras_Que_Valeram.Contains(Convert.ToInt32(Linha["grpkr_id"])))
                {
                    // Example line: "- Regra nº 12: " followed by the rule's sentence.
                    ListFrases.Add(string.Format("- Regra nº {0}: {1}", Linha["grpkr_id"], Linha["regra_frase"]));
                }
            }

            return ListFrases;
        }

        //Mensagem de motivo quando a Avaliação do Poka-Yoke zera a lista de valores
        private string Montar_Motivo(ConexaoSqlClient objConexao, clsAvaliacao objAvaliacao)
        {
            return "Nenhum valor de " + myAtributo.Nome.Trim() + " pode ser usado com as respostas dadas até aqui, por causa destas regras de Poka-Yoke:\r\n" + string.Join("\r\n", this.Frases_Das_Regras(objConexao, objAvaliacao)) + "\r\n\r\nVolte e revise as respostas anteriores, ou peça a quem configura o gerador para revisar as regras.";
        }

        //Texto da faixa para mensagens — exata vira só o número
        private string Texto_Faixa(clsFaixa objFaixa)
        {
            // pt-BR is used whatever the thread culture is. With 2 decimals, 1234.5 prints as
            // "1.234,50"; a negative precision is treated as 0.
            System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo("pt-BR");
            string sFormatacao = "N" + Math.Max(0, myAtributo.Precisao_Decimais).ToString();

            if (objFaixa.Exata)
            {
                return objFaixa.Minimo.Value.ToString(sFormatacao, objCulture);
            }
            else if (objFaixa.Minimo.HasValue && objFaixa.Maximo.HasValue)
            {
                return "de " + objFaixa.Minimo.Value.ToString(sFormatacao, objCulture) + " até " + objFaixa.Maximo.Value.ToString(sFormatacao, objCulture);
            }
            else if (objFaixa.Minimo.HasValue)
            {
                return objFaixa.Minimo.Value.ToString(sFormatacao, objCulture) + " ou mais";
            }
            else
            {
                return "até " + objFaixa.Maximo.Value.ToString(sFormatacao, objCulture);
            }
        }

        //Validar o texto digitado contra o tamanho máximo permitido — retorna a MensagemInformativa_Exception ou null quando está tudo certo
        public Exception Validar_Texto(string sTexto)
        {
            // Null, empty or blank text gets the "Informe" message. Problems are returned rather
            // than thrown.
            if ((sTexto ?? string.Empty).Trim() == string.Empty)
            {
                return new MensagemInformativa_Exception("Informe " + myAtributo.Nome.Trim() + ".");
            }

            // Length is measured after Trim. Example: 125 characters that include 10 leading
            // spaces count as 115 and pass.
            if (sTexto.Trim().Length > cntTamanho_Texto)
            {
                return new MensagemInformativa_Exception(string.Format("{0} tem {1} caracteres, e o limite é {2}.", myAtributo.Nome.Trim(), sTexto.Trim().Length, cntTamanho_Texto));
            }

            return null;
        }

        //Validar o valor numérico digitado contra os limites mínimo e máximo do cadastro do atributo e contra o Poka-Yoke (mensagens em Eventos tipo Aviso)
        public Exception Validar_Valor_Numerico(decimal valor_numerico, List<clsPreenchimento> preenchimento, out System.Collections.Generic.List<clsInterceptacao_Fluxo_Eventos> Eventos)
        {
            // Eventos is never null and is empty when the value is accepted. Every message added
            // here uses Tipo_Int 2, and the return value is null on every path shown.
            Eventos = new System.Collections.Generic.List<clsInterceptacao_Fluxo_Eventos>();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // Decimal.MinValue means no minimum is configured. The bound is inclusive, so a
                // value of 10 with a minimum of 10 passes, and this returns before any procedure
                // runs.
                if (myAtributo.Valor_Minimo != Decimal.MinValue && valor_numerico < myAtributo.Valor_Minimo)
                {
                    Eventos.Add(new clsInterceptacao_Fluxo_Eventos() { Tipo_Int = 2, Descricao = string.Format("O valor informado é menor que o valor mínimo permitido de {0}.", myAtributo.Valor_Minimo) });

                    return null;
                }

                if (myAtributo.Valor_Maximo != Decimal.MinValue && valor_numerico > myAtributo.Valor_Maximo)
                {
                    Eventos.Add(new clsInterceptacao_Fluxo_Eventos() { Tipo_Int = 2, Descricao = string.Format("O valor informado é maior que o valor máximo permitido de {0}.", myAtributo.Valor_Maximo) });

                    return null;
                }

                //Executa a interceptação do fluxo para o valor informado
                Guid tag = Guid.NewGuid();

                Stored_Procedure objStored_Procedure = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_VALORES_POKA_YOKE");

                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                // The tag ties this run to the events read back by Pegar_Retornos.
                objStored_Procedure.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, tag);
                objStored_Procedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myAtributo.Gerador_Produto_ID);
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID);
                objStored_Procedure.Adicionar_Parametro("@valor_informado", SqlDbType.Decimal, valor_numerico);

                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Eventos is replaced by the returned events. If there are any, the rule check
                // below is skipped.
                Eventos = clsInterceptacao_Fluxo_Eventos.Pegar_Retornos(objConexao, tag);

                //A interceptação já devolveu eventos para o valor informado
                if (Eventos.Count > 0)
                {
                    return null;
                }

                //Faixas que valem para o Poka-Yoke com as respostas dadas até aqui — o valor digitado precisa cair dentro das faixas permitidas e fora das bloqueadas
                clsAvaliacao Avaliacao = this.Avaliar_PokaYoke(objConexao, preenchimento);

                // With no Permitir rule, every number counts as inside the allowed set. Example:
                // allowed 1 to 5 with 3 to 3 blocked accepts 4 and rejects 3, because both ends of
                // every range are inclusive.
                bool bDentroPermitido = !Avaliacao.Tem_So_Permite || Avaliacao.Faixas_Permitidas.Any(x => x.Contem(valor_numerico));
                bool bFora_Bloqueada = Avaliacao.Faixas_Bloqueadas.Any(x => x.Contem(valor_numerico));

                if (!bDentroPermitido || bFora_Bloqueada)
                {
                    System.Text.StringBuilder sbFrase = new System.Text.StringBuilder();

                    sbFrase.Append("O valor informado não é permitido para " + myAtributo.Nome.Trim() + " com as respostas dadas até aqui.");

                    if (Avaliacao.Tem_So_Permite)
                    {
                        sbFrase.Append("\r\nPermitido: " + string.Join(", ", Avaliacao.Faixas_Permitidas.Select(x => this.Texto_Faixa(x))) + ".");
                    }

                    if (Avaliacao.Faixas_Bloqueadas.Count > 0)
                    {
                        sbFrase.Append("\r\nNão permitido: " + string.Join(", ", Avaliacao.Faixas_Bloqueadas.Select(x => this.Texto_Faixa(x))) + ".");
                    }

                    sbFrase.Append("\r\n\r\nRegras que valem:\r\n");
                    sbFrase.Append(string.Join("\r\n", this.Frases_Das_Regras(objConexao, Avaliacao)));

                    Eventos.Add(new clsInterceptacao_Fluxo_Eventos() { Tipo_Int = 2, Descricao = sbFrase.ToString() });
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        //Inserir os registros de preenchimento dos dados do gerador de produtos na base de dados
        private void Preencher_Dados_Interceptacao_Fluxo(List<clsPreenchimento> preenchimento)
        {
            //Caso não foi preenchida essa lista genérica, não preencher dados nas tabelas de Interceptacao_...
            if (preenchimento.Count == 0)
            {
                // An empty list also skips the reset, so session rows written by an earlier call
                // stay in place.
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // The reset, the header row and every answer row are committed together, or rolled
                // back together in the catch.
                objConexao.Transacao_Begin();

                //Resetar os dados dessa interceptação de fluxo
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Resetar_Interceptacao_Fluxo");

                //Adiciona os parâmetros para a execução do procedimento
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

                //Executa o procedimento
                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                //Inserir os dados na tabela Interceptacao_Fluxo_Gerador_Produto
                SQLEdit objSQLEdit = new SQLEdit();

                objSQLEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto", SQLEdit.eType.Sql_Server);

                objSQLEdit.Fd("ifgrpr_sessa_id", mySessao.ID);
                objSQLEdit.Fd("ifgrpr_gerad_id", this.Item.Gerador_Produto_ID);
                // GETDATE() is sent unquoted so the database server's clock is used.
                objSQLEdit.Fd("ifgrpr_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                objSQLEdit.Fd("ifgrpr_formula_codigo", myAtributo.Gerador_Produto.Formula_Codigo);
                objSQLEdit.Fd("ifgrpr_formula_codigo_res", string.Empty);
                objSQLEdit.Fd("ifgrpr_formula_descricao", myAtributo.Gerador_Produto.Formula_Descricao);
                objSQLEdit.Fd("ifgrpr_formula_descricao_res", string.Empty);

                objSQLEdit.CreateSQL();

                objConexao.Executar_Sql(objSQLEdit.SQL);

                //Inserir os dados na tabela Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores, quando o valor já estiver preenchido
                foreach (clsPreenchimento infoPreenchimento in preenchimento)
                {
                    SQLEdit objSQLEdit_Atributos_Valores = new SQLEdit();

                    objSQLEdit_Atributos_Valores.AddNew("Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores", SQLEdit.eType.Sql_Server);

                    objSQLEdit_Atributos_Valores.Fd("ifgpav_sessa_id", mySessao.ID);
                    // Atributo must not be null here; a null value throws and the whole
                    // transaction is rolled back.
                    objSQLEdit_Atributos_Valores.Fd("ifgpav_gratr_id", infoPreenchimento.Atributo.ID);
                    objSQLEdit_Atributos_Valores.Fd("ifgpav_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit_Atributos_Valores.Fd("ifgpav_tipo_valor", Convert.ToInt16(infoPreenchimento.Atributo.Tipo_Valor));

                    if ((infoPreenchimento.Valor_Atributo != null) && (!infoPreenchimento.Valor_Atributo.ID.IsNullOrWhiteSpace()))
                    {
                        objSQLEdit_Atributos_Valores.Fd("ifgpav_gratv_id", infoPreenchimento.Valor_Atributo.ID);
                    }
                    else
                    {
                        objSQLEdit_Atributos_Valores.Fd("ifgpav_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }

                    if ((infoPreenchimento.Valor_Atributo != null) && (infoPreenchimento.Valor_Atributo.Valor_Numerico != Decimal.MinValue))
                    {
                        objSQLEdit_Atributos_Valores.Fd("ifgpav_valor_numerico", infoPreenchimento.Valor_Atributo.Valor_Numerico);
                    }
                    else
                    {
                        objSQLEdit_Atributos_Valores.Fd("ifgpav_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }

                    // Text is written only for Texto attributes. For any other type the column
                    // is left out of the insert.
                    if ((infoPreenchimento.Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto) && (infoPreenchimento.Valor_Atributo != null))
                    {
                        objSQLEdit_Atributos_Valores.Fd("ifgpav_valor_texto", infoPreenchimento.Valor_Atributo.Valor_Literal);
                    }

                    objSQLEdit_Atributos_Valores.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit_Atributos_Valores.SQL);
                }

                //Confirma a transação
                objConexao.Transacao_Commit(false);
            }
            catch
            {
                //Verifica se está em transação
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                {
                    //Cancela a transação
                    objConexao.Transacao_Rollback();
                }

                throw;
            }
            finally
            {
                //Verifica se a conexão está aberta
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    //Fecha a conexão
                    objConexao.Fechar();
                }
            }
        }

        //Faixa de valores numéricos (mínimo e/ou máximo)
        private class clsFaixa
        {
            public decimal? Minimo
            {
                get;
                set;
            }

            public decimal? Maximo
            {
                get;
                set;
            }

            //Faixa onde o mínimo é igual ao máximo é o próprio número exato escolhido
            public bool Exata
            {
                get
                {
                    // Example: 5 to 5 is exact; 5 to 6, or a range with only a minimum, is not.
                    return Minimo.HasValue && Maximo.HasValue && (Minimo.Value == Maximo.Value);
                }
            }

            public bool Contem(decimal dValor)
            {
                // Both ends are inclusive and a null end is open. Example: with a minimum of 10
                // and no maximum, 10 and 1000 are inside and 9.99 is outside.
                return (!Minimo.HasValue || dValor >= Minimo.Value) && (!Maximo.HasValue || dValor <= Maximo.Value);
            }
        }

        //Cada condição da regra: atributo + valor escolhido/faixa + exceto
        private class clsCondicao
        {
            public int Atributo_ID
            {
                get;
                set;
            }

            /// <summary>
            /// Int32.MinValue marks a range condition, where no value id was read.
            /// </summary>
            public int Valor_ID
            {
                get;
                set;
            } = Int32.MinValue;

            public clsFaixa Faixa
            {
                get;
                set;
            }

            public bool Exceto
            {
                get;
                set;
            }
        }

        //Resultado da avaliação para um atributo
        private class clsAvaliacao
        {
            public System.Collections.Generic.HashSet<int> Permitidos { get; } = new System.Collections.Generic.HashSet<int>();

            public System.Collections.Generic.HashSet<int> Bloqueados { get; } = new System.Collections.Generic.HashSet<int>();

            public System.Collections.Generic.List<clsFaixa> Faixas_Permitidas { get; } = new System.Collections.Generic.List<clsFaixa>();

            public System.Collections.Generic.List<clsFaixa> Faixas_Bloqueadas { get; } = new System.Collections.Generic.List<clsFaixa>();

            /// <summary>
            /// This becomes true once any Permitir rule fires, whether or not that rule has
            /// actions.
            /// </summary>
            public bool Tem_So_Permite { get; set; }

            public System.Collections.Generic.List<int> Regras_Que_Valeram { get; } = new System.Collections.Generic.List<int>();
        }

        //Classe auxiliar para preencher o grid
        public class ValorAtributo
        {
            //Código do valor do atributo
            public int GridCol_Gratv_ID
            {
                // Int32.MinValue stays on rows that only carry a forced number.
                get;
                set;
            } = Int32.MinValue;

            //Colunas da grid de códigos de produto
            public string GridCol_Codigo
            {
                get;
                set;
            } = string.Empty;

            public string GridCol_Descricao
            {
                get;
                set;
            } = string.Empty;

            public string GridCol_UN
            {
                get;
                set;
            } = string.Empty;

            public decimal GridCol_Saldo_Fisico
            {
                get;
                set;
            } = 0;

            public string GridCol_Prod_Pkey
            {
                get;
                set;
            } = string.Empty;

            public string GridCol_Observacoes
            {
                get;
                set;
            } = string.Empty;

            //Coluna da grid de listas literais
            public string GridCol_Lista_Valor_Literal
            {
                get;
                set;
            } = string.Empty;

            //Valor para preencher a grid de valores numéricos
            public decimal Valor_Numerico_Forcado
            {
                get;
                // Decimal.MinValue means no value is forced. List and product rows keep this
                // default.
                set;
            } = Decimal.MinValue;
        }
    }
}
