/*
 * Rewrites the document number or the history text of one statement movement, with an audit event,
 * in a single transaction. Alterar trims the text and cuts it to the field length, rereads the
 * movement with the same load procedure the account correction uses, and rolls back early when the
 * stored text already matches. Otherwise it checks the credit account, financial period and lock
 * date rules in _Validar, records the old and new text in the audit event, calls the edit
 * procedure and commits. Alterado and Texto_Gravado report the outcome of the last call.
 */
#region [ using List ]

using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Global;

#endregion

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Alteração do documento ou do histórico de um movimento que ficou no
    /// extrato com o texto errado.
    ///
    /// Este ato fica estreito de propósito:
    /// - só grava o campo pedido e a trilha de auditoria, na mesma transação;
    /// - não mexe em saldo, conta, cliente, fornecedor nem título;
    /// - conta de crédito de cliente ou fornecedor não entra aqui.
    /// </summary>
    public class Edicao_Texto : ClasseBaseConexao
    {
        #region [ Enumeradores ]

        public enum eCampo
        {
            Documento = 0,
            Historico = 1
        }

        #endregion

        #region [ Constantes ]

        /// <summary>
        /// Longer text is cut to these lengths, not refused: a 25-character document keeps its
        /// first 20 characters.
        /// </summary>
        public const Int32 cntTamanho_Documento = 20;
        public const Int32 cntTamanho_Historico = 255;

        #endregion

        #region [ Atributos ]

        /// <summary>
        /// True only when the last call committed a change.
        /// </summary>
        public Boolean Alterado { get; private set; }

        /// <summary>
        /// The trimmed and cut text; it is also filled when nothing needed saving, so the grid can
        /// show the value that stands.
        /// </summary>
        public String Texto_Gravado { get; private set; } = String.Empty;

        #endregion

        #region [ Construtores ]

        public Edicao_Texto( clsSessao objSessao ) : base( objSessao ) { }

        public Edicao_Texto( clsSessao objSessao, String sString_Conexao ) : base( objSessao, sString_Conexao ) { }

        public Edicao_Texto( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        #endregion

        #region [ Rotinas ]

        /// <summary>
        /// Grava o texto cortado no tamanho do campo. O texto e a trilha de
        /// auditoria ficam juntos numa transação só: ou o extrato mostra o
        /// texto novo e a trilha guarda o antigo, ou nada muda. Se o texto
        /// antigo for igual ao texto digitado, nada é gravado.
        ///
        /// O movimento é relido dentro das validações para que o texto antigo
        /// da trilha seja o que está no banco, e não o que estiver na grade.
        /// </summary>
        public Exception Alterar( String sBamo_Pkey, eCampo Campo, String sTexto, String sFonte )
        {
            try
            {
                // Reset first so that any failure leaves no change reported and no text.
                Alterado = false;
                Texto_Gravado = String.Empty;

                if ( myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open )
                {
                    return new MensagemInformativa_Exception( "Não há conexão aberta para gravar o texto do movimento." );
                }

                if ( String.IsNullOrWhiteSpace( sBamo_Pkey ) )
                {
                    return new MensagemInformativa_Exception( "Não foi possível identificar o movimento editado. Atualize o extrato." );
                }

                // Cutting happens before both the empty check and the comparison with the stored
                // text.
                String sTextoFinal = _Cortar( sTexto, Campo == eCampo.Documento ? cntTamanho_Documento : cntTamanho_Historico );

                // An empty document is accepted; a history made only of spaces becomes empty after
                // trimming and is refused.
                if ( Campo == eCampo.Historico && sTextoFinal.Length == 0 )
                {
                    return new MensagemInformativa_Exception( "O histórico não pode ficar vazio: é ele que identifica o movimento no extrato." );
                }

                Boolean bTransacaoAberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    // Reads the movement inside the transaction so the old text written to the
                    // audit event is the stored one.
                    Stored_Procedure cmdGerenciador = new Stored_Procedure( "sp_Negocios_Correcao_Conta_Carregar" );
                    cmdGerenciador.Adicionar_Parametro( "@bamo_pkey", SqlDbType.Char, sBamo_Pkey.Trim(), false );
                    myConexao.Carregar_Stored_Procedure( cmdGerenciador );

                    if ( cmdGerenciador.Retorno_DataSet.Tables[0].Rows.Count == 0 )
                    {
                        throw new MensagemInformativa_Exception( "O movimento não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato." );
                    }

                    DataRow drRow = cmdGerenciador.Retorno_DataSet.Tables[0].Rows[0];

                    // The stored text is trimmed before comparing, so padding alone never counts
                    // as a change.
                    String sAntes = ( Campo == eCampo.Documento ? drRow["bamo_docu_numb"] : drRow["bamo_hist"] ).ToString().Trim();

                    // Identical text ends the call with a rollback before any validation, so a
                    // movement in a closed period or locked account can still be confirmed
                    // unchanged; Alterado stays false.
                    if ( sAntes == sTextoFinal )
                    {
                        myConexao.Transacao_Rollback();
                        bTransacaoAberta = false;

                        Texto_Gravado = sTextoFinal;
                        return null;
                    }

                    // Checked only when there is really something to change.
                    Exception exValidacao = _Validar( drRow );
                    if ( exValidacao != null )
                    {
                        throw exValidacao;
                    }

                    String sCampoDescricao = Campo == eCampo.Documento ? "Documento" : "Histórico";

                    List<KeyValuePair<String, String>> lstValoresRegistro = new List<KeyValuePair<String, String>>()
                    {
                        new KeyValuePair<String, String>( "Campo", sCampoDescricao ),
                        new KeyValuePair<String, String>( "Antes", sAntes ),
                        new KeyValuePair<String, String>( "Depois", sTextoFinal ),
                        new KeyValuePair<String, String>( "Conta_Bancaria", drRow["Conta_Descricao"].ToString() ),
                        new KeyValuePair<String, String>( "Data_Extrato", Convert.ToDateTime( drRow["bamo_data_refe"] ).ToString( "dd/MM/yyyy HH:mm:ss" ) ),
                        new KeyValuePair<String, String>( "Valor", Convert.ToDecimal( drRow["bamo_valu"] ).ToString( "N2" ) )
                    };

                    // Document number and key come from the row read before the change, so the
                    // event names the movement by its old document.
                    GlobalUtil.Seguranca.Registrar_Evento( myConexao,
                                                eEventos.Financeiro_Movimento_Bancario_Texto_Alterado,
                                                sFonte,
                                                drRow["bamo_docu_numb"].ToString(),
                                                drRow["bamo_pkey"].ToString().Trim(),
                                                sCampoDescricao + " alterado no extrato",
                                                null,
                                                lstValoresRegistro.ToArray() );

                    Stored_Procedure cmdEdicao = new Stored_Procedure( "sp_Negocios_Edicao_Texto_Alterar" );
                    cmdEdicao.Adicionar_Parametro( "@bamo_pkey", SqlDbType.Char, sBamo_Pkey.Trim(), false );
                    // The enum value is sent as its number: 0 for the document, 1 for the history.
                    cmdEdicao.Adicionar_Parametro( "@Campo", SqlDbType.TinyInt, (Int32) Campo, false );
                    cmdEdicao.Adicionar_Parametro( "@Texto", SqlDbType.VarChar, sTextoFinal, false );
                    myConexao.Executar_Stored_Procedure( cmdEdicao );

                    myConexao.Transacao_Commit( false );
                    bTransacaoAberta = false;
                }
                catch
                {
                    // No rollback when Transacao_Begin itself failed.
                    if ( bTransacaoAberta )
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                // Reached only after the commit succeeded.
                Texto_Gravado = sTextoFinal;
                Alterado = true;

                return null;
            }
            catch ( Exception ex )
            {
                return ex;
            }
        }

        /// <summary>
        /// Works on the row already read inside the transaction, applying the credit account,
        /// period and lock date rules used for the account correction's origin.
        /// </summary>
        private Exception _Validar( DataRow drRow )
        {
            if ( Convert.ToBoolean( drRow["Conta_Credito"] ) )
            {
                return new MensagemInformativa_Exception( "Movimento de conta de crédito de cliente ou fornecedor não é editado pelo extrato." );
            }

            DateTime dtRef = Convert.ToDateTime( drRow["bamo_data_refe"] ).Date;

            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido( mySessao, myConexao );
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if ( !objPeriodo.Eh_Data_Permitida( dtRef ) )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento é de {0:dd/MM/yyyy}, fora do período financeiro permitido, e o texto dele não pode mais ser alterado. {1}", dtRef, _Texto_Periodo( objPeriodo ) ) );
            }

            // A null lock date becomes DateTime.MinValue, which never blocks; otherwise the lock
            // day itself is included, so a movement dated on the lock date is refused.
            DateTime dtBloqueio = drRow["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( drRow["bacc_data_conciliacao"] );

            if ( dtRef <= dtBloqueio.Date )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento é de {0:dd/MM/yyyy}, e a conta está com o movimento bloqueado até {1:dd/MM/yyyy}. O que foi conciliado não tem o texto alterado. Para resolver, peça para alterar o bloqueio da conta.", dtRef, dtBloqueio ) );
            }

            return null;
        }

        private static String _Texto_Periodo( clsPeriodo_Permitido objPeriodo )
        {
            if ( !objPeriodo.Carregado )
            {
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            }

            return String.Format( "O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final );
        }

        /// <summary>
        /// Null becomes an empty string, then the text is trimmed before cutting: "  ABCDE " with
        /// length 3 gives "ABC".
        /// </summary>
        private static String _Cortar( String sTexto, Int32 iTamanho )
        {
            sTexto = ( sTexto ?? String.Empty ).Trim();

            if ( sTexto.Length <= iTamanho )
            {
                return sTexto;
            }

            return sTexto.Substring( 0, iTamanho );
        }

        #endregion
    }
}
