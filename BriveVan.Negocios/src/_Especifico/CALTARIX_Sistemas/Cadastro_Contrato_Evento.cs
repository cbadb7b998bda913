using CALTARIX;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    /// <summary>
    /// Regras da edição de um evento de um contrato: validar, gravar e os
    /// reajustes. Uma instância vale enquanto a tela estiver aberta e guarda o
    /// evento em edição.
    /// </summary>
    public class Cadastro_Contrato_Evento : ClasseBaseConexao
    {
        /// <summary>
        /// Número do erro com que a stored procedure devolve uma regra de
        /// negócio.
        /// </summary>
        private const Int32 cntErro_Regra_SP = 50000;

        /// <summary>
        /// Tamanho máximo do texto próprio do evento.
        /// </summary>
        private const Int32 cntTamanho_Texto = 240;

        /// <summary>
        /// Evento do contrato em edição. Na inclusão, o novo; na edição, o que foi
        /// carregado.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Evento Item { get; private set; }

        /// <summary>
        /// Se a edição está em uma linha nova, ainda sem o código do banco.
        /// </summary>
        public Boolean Inclusao { get; private set; }

        #region Construtores

        public Cadastro_Contrato_Evento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Cadastro_Contrato_Evento(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Cadastro_Contrato_Evento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        /// <summary>
        /// Competência: sempre o dia 1 do mês da data. Usado no reajuste em
        /// massa, que pode receber uma data qualquer do mês.
        /// </summary>
        public static DateTime Competencia(DateTime dData)
        {
            // Day and time are dropped: any day of a month, at any hour, maps to day 1 of that
            // month at midnight.
            return new DateTime(dData.Year, dData.Month, 1);
        }

        /// <summary>
        /// Evento novo, em branco, para o contrato informado.
        /// </summary>
        public Exception Novo(String sContrato_ID)
        {
            try
            {
                Item = new clsCALTARIX_Admin_Contrato_Evento(mySessao, myConexao);

                Item.Contrato_ID = sContrato_ID;

                // Stays true until a Gravar commits, so the item is inserted, not updated.
                Inclusao = true;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Carrega o evento de um contrato para edição.
        /// </summary>
        public Exception Carregar(String sID)
        {
            try
            {
                // Checked first, so with no open connection a message comes back instead of a
                // failed query.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o evento do contrato.");

                clsCALTARIX_Admin_Contrato_Evento objVo = new clsCALTARIX_Admin_Contrato_Evento(mySessao, myConexao);

                objVo.ID = sID;

                if (objVo.Carregar() == false)
                    return new MensagemInformativa_Exception("O evento do contrato não foi localizado. Atualize a lista e abra de novo.");

                // Assigned only after a successful load, so a failed lookup keeps the previous
                // item and its Inclusao flag.
                Item = objVo;
                Inclusao = false;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Eventos disponíveis para o contrato, para montar a lista de escolha na
        /// inclusão.
        /// </summary>
        public DataTable Pegar_Eventos_Disponiveis()
        {
            // Requires an item in edit. Novo or Carregar must run first, otherwise Item is null
            // here.
            Item.Conexao = myConexao;

            return Item.Pegar_Eventos_Disponiveis();
        }

        /// <summary>
        /// Validações do item, antes do banco: texto próprio, quantidade,
        /// competências e o conjunto de valores.
        /// </summary>
        public Exception Validar()
        {
            // Exceptions raised while checking are returned, not thrown.
            try
            {
                if (Item == null)
                    return new MensagemInformativa_Exception("Não há evento do contrato em edição.");

                if (String.IsNullOrWhiteSpace(Item.Evento_ID))
                    return new MensagemInformativa_Exception("Escolha o evento.");

                // A null text counts as empty, and length is taken after Trim. For example, 245
                // characters ending in 5 spaces pass at 240.
                Int32 nTexto_Proprio = (Item.Texto_Proprio ?? String.Empty).Trim().Length;

                if (nTexto_Proprio > cntTamanho_Texto)
                    return new MensagemInformativa_Exception(String.Format("O texto próprio pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Texto, nTexto_Proprio));

                // Variável que não está na lista das aceitas
                foreach (Match objLetra in Regex.Matches(Item.Texto_Proprio ?? String.Empty, @"@\w*"))
                {
                    // Each '@' plus the word characters after it is looked up in uppercase, so
                    // Variaveis entries only match in that form. A bare '@' is also checked, and
                    // the first unknown one ends validation.
                    if (Cadastro_Evento_Cobranca.Variaveis.Contains(objLetra.Value.ToUpper()) == false)
                        return new MensagemInformativa_Exception("O texto próprio usa " + objLetra.Value + ", que não existe. Variáveis aceitas: " + String.Join(", ", Cadastro_Evento_Cobranca.Variaveis) + ".");
                }

                if (Item.Quantidade <= 0)
                    return new MensagemInformativa_Exception("A quantidade precisa ser maior que zero.");

                if (Item.Primeira_Competencia == DateTime.MinValue)
                    return new MensagemInformativa_Exception("Informe a primeira competência.");

                if (Item.Ultima_Competencia != DateTime.MinValue && Item.Ultima_Competencia < Item.Primeira_Competencia)
                    return new MensagemInformativa_Exception(String.Format("A última competência ({0:MM/yyyy}) é anterior à primeira ({1:MM/yyyy}).", Item.Ultima_Competencia, Item.Primeira_Competencia));

                // O conjunto válido precisa de pelo menos um valor
                if (Item.Valores.Count == 0)
                    return new MensagemInformativa_Exception("Informe ao menos um valor para o evento.");

                // Valores is non-empty from here on, which the Min below relies on, since Min
                // throws on an empty sequence. Zero values pass; only negatives fail.
                if (Item.Valores.Any(item => item.Valor < 0))
                    return new MensagemInformativa_Exception("O valor não pode ser negativo. Para abater, use um evento com sinal Abate.");

                // Dois valores começando no mesmo mês
                var objDuplicado = Item.Valores.GroupBy(x => x.Inicio).FirstOrDefault(x => x.Count() > 1);

                // Grouping uses the whole Inicio value, so two starts count as duplicates only
                // when the dates are equal.
                if (objDuplicado != null)
                    return new MensagemInformativa_Exception(String.Format("Há mais de um valor iniciando em {0:MM/yyyy}. Deixe só um.", objDuplicado.Key));

                // Todo mês cobrado precisa achar valor: o primeiro valor não pode
                // começar depois da primeira competência.
                DateTime dPrimeiro = Item.Valores.Min(x => x.Inicio);

                // Values that start earlier are fine. With the first competency in month 3, values
                // starting in months 1 and 5 pass, since the earliest is month 1. A single value
                // starting in month 5 fails.
                if (dPrimeiro > Item.Primeira_Competencia)
                    return new MensagemInformativa_Exception(String.Format("O primeiro valor começa em {0:MM/yyyy}, depois da primeira competência ({1:MM/yyyy}). Toda competência precisa ter valor.", dPrimeiro, Item.Primeira_Competencia));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Valida e grava o evento do contrato dentro de uma transação: na
        /// inclusão insere, na edição atualiza.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o evento do contrato.");

                Exception exValidar = Validar();

                if (exValidar != null)
                    return exValidar;

                Item.Conexao = myConexao;

                Boolean bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();

                    // Set only after Transacao_Begin succeeds, so the catch only rolls back a
                    // transaction that was opened.
                    bTransacao = true;

                    if (Inclusao == true)
                        Item.Inserir();
                    else
                        Item.Atualizar();

                    myConexao.Transacao_Commit(false);
                    // Cleared once the commit returns. A commit that throws still leads to the
                    // rollback.
                    bTransacao = false;

                    // Cleared only after the commit. If the insert fails and is rolled back, the
                    // next Gravar inserts again; after success, further saves update.
                    Inclusao = false;
                }
                catch
                {
                    if (bTransacao == true)
                        myConexao.Transacao_Rollback();

                    // Rethrown so the outer catch translates procedure rule errors after the
                    // rollback.
                    throw;
                }
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Exclui o evento do contrato em edição.
        /// </summary>
        public Exception Excluir()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o evento do contrato.");

                // An item never saved has no row to delete, so it is refused here.
                if (Item == null || Inclusao == true)
                    return new MensagemInformativa_Exception("Não há evento do contrato gravado em edição.");

                Item.Conexao = myConexao;

                Item.Excluir();

                // Zera o objeto na memória, não há mais evento em edição.
                Item = null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Reajusta, em massa e numa transação só, o valor dos eventos escolhidos,
        /// a partir de uma competência. A competência entra como o dia 1 do mês
        /// da data informada.
        /// </summary>
        public Exception Reajustar_Massa(List<String> listIDs, DateTime dInicio, Boolean bPercentual, Decimal dValor, String sObservacoes)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para reajustar.");

                Boolean bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();

                    bTransacao = true;

                    clsCALTARIX_Admin_Contrato_Evento objVo = new clsCALTARIX_Admin_Contrato_Evento(mySessao, myConexao);

                    // One object is reused, with only its ID changing per item. Any failure rolls
                    // back every reajuste in the list. An empty list commits an empty transaction
                    // and returns null.
                    foreach (String id in listIDs)
                    {
                        objVo.ID = id;

                        // dInicio may be any day of the month. It is normalized to day 1 before
                        // each call.
                        objVo.Reajustar(Competencia(dInicio), bPercentual, dValor, sObservacoes);
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao == true)
                        myConexao.Transacao_Rollback();

                    throw;
                }
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Habilita ou desabilita o contrato pela
        /// 'sp_uscCALTARIX_Contratos_Alterar_Habilitacao'.
        /// </summary>
        public Exception Alterar_Habilitacao(String sContrato_ID, Boolean bHabilitar)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para alterar o contrato.");

                Stored_Procedure objStored = new Stored_Procedure("sp_uscCALTARIX_Contratos_Alterar_Habilitacao");

                objStored.Adicionar_Parametro("@conts_id", SqlDbType.Int, sContrato_ID, false);
                objStored.Adicionar_Parametro("@Habilitar", SqlDbType.Bit, bHabilitar, false);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

                // A single procedure call, with no transaction opened here.
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Acha a mensagem do 'RAISERROR 50000', seja o erro uma 'SqlException'
        /// direta, seja dentro do 'InnerException' de outra exceção.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Only one level of InnerException is searched. Other wrappers or deeper nesting yield
            // null.
            SqlException objErro = ex as SqlException ?? ex?.InnerException as SqlException;

            if (objErro == null)
                return null;

            // Only number 50000 becomes an informative message carrying the procedure's text. Any
            // other error yields null, and the caller returns the original exception.
            if (objErro.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(objErro.Message);

            return null;
        }
    }
}
