/*
 * Links return items to remittances, writes service withholdings, looks up duplicate notes and
 * validates incoming third-party documents, all through stored procedures. Remittance return runs
 * in three steps: Carregar_Retorno_Remessa reads the note's return items and candidate
 * remittances, Sugerir_Retorno_Remessa proposes an item-to-remittance map in memory, and
 * Gravar_Retorno_Remessa reloads the items and writes the map in one transaction. The database
 * methods that take an optional connection create one when none is given and close it in finally;
 * a caller's connection is left open so several calls can share it or a transaction. Validar
 * normalizes the number, gathers critiques from checking and calculation, splits them into
 * blocking restrictions and warnings, then adds rules that depend on the document's origin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CALTARIX;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public static partial class Motor_Entrada_Documentos
    {
        #region Retorno de remessa

        // Monta o resumo das requisições da nota para a estação e devolve a quantidade de linhas.
        public static Exception Preparar_Resumo_Requisicoes( Int32 iFiin_ID, String sEstacao, out Int32 iLinhas,
                                                             ConexaoSqlClient objConexao = null )
        {
            // The out value must be set before any exit, so it starts at zero and stays zero if
            // the call throws.
            iLinhas = 0;
            Boolean bConectou = false;
            // There is no catch, so database or read failures propagate as thrown exceptions; a
            // normal return always yields null.
            try
            {
                // bConectou records that this method owns the connection, so finally closes only a
                // connection it created and never one passed in by a caller.
                if ( objConexao == null ) { objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao ); bConectou = true; }

                Stored_Procedure objProcedure = new Stored_Procedure( "sp_Negocios_Motor_Entrada_Documentos_Requisicoes_Resumo" );
                objProcedure.Adicionar_Parametro( "@fiin_id", SqlDbType.Int, iFiin_ID, false );
                // A null station is sent as an empty string, so the parameter never carries
                // DBNull.
                objProcedure.Adicionar_Parametro( "@comp_name", SqlDbType.VarChar, sEstacao ?? String.Empty, false );
                objConexao.Carregar_Stored_Procedure( objProcedure );

                // Reads only the first row of the first result set; an empty result makes the
                // Rows[0] indexer throw instead of returning zero.
                iLinhas = Convert.ToInt32( objProcedure.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "Linhas" ] );
                return null;
            }
            finally
            {
                // Closes only when the connection is open and was created here; a connection
                // supplied by the caller stays open for its next steps.
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConectou ) objConexao.Fechar();
            }
        }

        // Carrega os itens de retorno da nota e as remessas candidatas.
        public static Exception Carregar_Retorno_Remessa( Int32 iFiin_ID,
                                                          out List<Entrada_Documento_Retorno_Item> listItens,
                                                          out List<Entrada_Documento_Remessa> listRemessas,
                                                          ConexaoSqlClient objConexao = null )
        {
            // Both lists exist before the try, so the out parameters are empty lists rather than
            // null if loading throws.
            listItens = new List<Entrada_Documento_Retorno_Item>();
            listRemessas = new List<Entrada_Documento_Remessa>();
            Boolean bConectou = false;
            try
            {
                if ( objConexao == null ) { objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao ); bConectou = true; }

                Stored_Procedure objProcedure = new Stored_Procedure( "sp_uscEntrada_Documentos_Retorno_Remessa_Carregar" );
                objProcedure.Adicionar_Parametro( "@fiin_id", SqlDbType.Int, iFiin_ID, false );
                // Asks for a DataSet because two result sets come back: return items first,
                // candidate remittances second.
                objConexao.Carregar_Stored_Procedure( objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );

                // Table 0 holds the note's return items; Convert.ToDecimal or Convert.ToInt32
                // throw on a DBNull value, while Convert.ToString turns DBNull into an empty
                // string.
                foreach ( DataRow objRow in objProcedure.Retorno_DataSet.Tables[ 0 ].Rows )
                {
                    listItens.Add( new Entrada_Documento_Retorno_Item
                    {
                        Item_ID = Convert.ToInt32( objRow[ "ID" ] ),
                        Codigo = Convert.ToString( objRow[ "Codigo" ] ),
                        Produto = Convert.ToString( objRow[ "Produto" ] ),
                        Unidade = Convert.ToString( objRow[ "Unidade" ] ),
                        Quantidade = Convert.ToDecimal( objRow[ "Quantidade" ] ),
                        Produto_Pkey = Convert.ToString( objRow[ "Produto_Pkey" ] ).Trim()
                    } );
                }

                // Table 1 holds the candidate remittances; Pendente is the quantity still open,
                // which the suggestion checks against each item's quantity.
                foreach ( DataRow objRow in objProcedure.Retorno_DataSet.Tables[ 1 ].Rows )
                {
                    listRemessas.Add( new Entrada_Documento_Remessa
                    {
                        Remessa_ID = Convert.ToInt32( objRow[ "ID" ] ),
                        Produto_Pkey = Convert.ToString( objRow[ "Produto_Pkey" ] ).Trim(),
                        Emissao = Convert.ToDateTime( objRow[ "Emissao" ] ),
                        Nota = Convert.ToString( objRow[ "Nota" ] ),
                        Quantidade = Convert.ToDecimal( objRow[ "Quantidade" ] ),
                        Pendente = Convert.ToDecimal( objRow[ "Pendente" ] )
                    } );
                }

                return null;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConectou ) objConexao.Fechar();
            }
        }

        // Para cada item de retorno, a primeira remessa do mesmo produto, pela data e pelo ID, que ainda cabe na
        // quantidade pendente; o que foi tomado fica abatido na hora.
        public static Dictionary<Int32, Int32> Sugerir_Retorno_Remessa( List<Entrada_Documento_Retorno_Item> listItens,
                                                                        List<Entrada_Documento_Remessa> listRemessas )
        {
            // Result maps item ID to remittance ID; items with no fitting remittance get no entry.
            Dictionary<Int32, Int32> dicVinculos = new Dictionary<Int32, Int32>();
            // Running total already taken from each remittance during this pass, so one
            // remittance's open balance is never promised twice.
            Dictionary<Int32, Decimal> dicTomado = new Dictionary<Int32, Decimal>();

            // Null lists behave as empty, giving an empty result rather than an exception.
            foreach ( Entrada_Documento_Retorno_Item objItem in ( listItens ?? new List<Entrada_Documento_Retorno_Item>() ) )
            {
                // A candidate must share the product key and still hold the whole item quantity
                // after earlier takes; items are never split across remittances. Example: two
                // 5-unit items of one product, remittance A older with 8 pending, B newer with 10;
                // the first item takes A (taken 5), the second sees A with only 3 left and takes
                // B.
                Entrada_Documento_Remessa objRemessa = ( listRemessas ?? new List<Entrada_Documento_Remessa>() )
                    .Where( r => r.Produto_Pkey == objItem.Produto_Pkey &&
                                 ( r.Pendente - ( dicTomado.ContainsKey( r.Remessa_ID ) ? dicTomado[ r.Remessa_ID ] : 0M ) ) >= objItem.Quantidade )
                    .OrderBy( r => r.Emissao ).ThenBy( r => r.Remessa_ID )
                    .FirstOrDefault();

                // An item that fits nowhere stays unlinked; Gravar_Retorno_Remessa then refuses to
                // save until it is linked.
                if ( objRemessa == null ) continue;

                dicVinculos[ objItem.Item_ID ] = objRemessa.Remessa_ID;
                // Adds to any earlier take from the same remittance instead of replacing it.
                dicTomado[ objRemessa.Remessa_ID ] = ( dicTomado.ContainsKey( objRemessa.Remessa_ID ) ? dicTomado[ objRemessa.Remessa_ID ] : 0M ) + objItem.Quantidade;
            }

            return dicVinculos;
        }

        // Grava os vínculos de retorno em uma transação; todo item precisa estar ligado a uma remessa.
        public static Exception Gravar_Retorno_Remessa( Int32 iFiin_ID,
                                                        Dictionary<Int32, Int32> dicVinculos,
                                                        ConexaoSqlClient objConexao = null )
        {
            // bTransacao is true only between begin and commit, so the catch rolls back only work
            // that is actually in flight.
            Boolean bConectou = false;
            Boolean bTransacao = false;
            try
            {
                if ( objConexao == null ) { objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao ); bConectou = true; }

                List<Entrada_Documento_Retorno_Item> listItens;
                List<Entrada_Documento_Remessa> listRemessas;
                // Items are reloaded from the database on the caller's connection rather than
                // taken from the caller, so the set that must be linked is the current one; the
                // inner call sees a supplied connection and leaves it open.
                Exception objException = Carregar_Retorno_Remessa( iFiin_ID, out listItens, out listRemessas, objConexao );
                if ( objException != null ) return objException;

                // Nothing pending is reported as an informative message, not a silent success.
                if ( listItens.Count == 0 ) return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Nenhum item desta nota tem retorno de remessa pendente." );

                // A null map is treated as empty, so the next check reports every item as
                // unlinked.
                dicVinculos = dicVinculos ?? new Dictionary<Int32, Int32>();
                // Every loaded item needs a link before anything is written; extra keys in the map
                // are ignored because the loop below walks only loaded items.
                if ( listItens.Any( i => !dicVinculos.ContainsKey( i.Item_ID ) ) )
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Um ou mais itens não foram ligados a uma nota de remessa." );

                // The transaction starts only after all checks pass, so a refusal above writes
                // nothing.
                objConexao.Transacao_Begin();
                bTransacao = true;

                foreach ( Entrada_Documento_Retorno_Item objItem in listItens )
                {
                    Stored_Procedure objProcedure = new Stored_Procedure( "sp_Negocios_Motor_Entrada_Documentos_Retorno_Remessa" );
                    objProcedure.Adicionar_Parametro( "@fiit_id", SqlDbType.Int, objItem.Item_ID, false );
                    objProcedure.Adicionar_Parametro( "@fiot_id", SqlDbType.Int, dicVinculos[ objItem.Item_ID ], false );
                    // Each link is stamped with the logged-in user's ID.
                    objProcedure.Adicionar_Parametro( "@cuse_pkey", SqlDbType.Char, Global.GlobalUtil.Logon.Usuario_Logado.ID, false );
                    // One call per item inside the same transaction, so a failure on any item lets
                    // the catch undo the earlier ones.
                    objConexao.Executar_Stored_Procedure( objProcedure );
                }

                objConexao.Transacao_Commit( false );
                // Cleared right after commit so a later exception cannot attempt a rollback of
                // committed work.
                bTransacao = false;

                return null;
            }
            catch ( Exception ex )
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao && objConexao.Em_Transacao )
                {
                    // Rollback errors are swallowed so the original exception is the one handled
                    // below.
                    try { objConexao.Transacao_Rollback(); } catch { }
                }

                SqlException objSql = ex as SqlException;
                // An error raised with this module's remittance-return error number carries a
                // user-facing message, which is passed on as informative.
                if ( objSql != null && objSql.Number == cntERRO_RETORNO_REMESSA ) return new CALTARIX.Exceptions.MensagemInformativa_Exception( objSql.Message );
                // 1205 is SQL Server's deadlock-victim error; the transaction was already undone,
                // so the user is told to retry.
                if ( objSql != null && objSql.Number == 1205 ) return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Outra rotina estava movimentando o estoque ao mesmo tempo, e o retorno foi desfeito. Nada foi gravado. Tente de novo." );

                // Any other exception is rethrown with its original stack, after rollback and
                // before finally closes an owned connection.
                throw;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConectou ) objConexao.Fechar();
            }
        }
        #endregion

        // True quando o documento passa pelo bloco Retenções/Impostos.
        public static Boolean Modelo_Com_Retencoes( String sModelo )
        {
            // Trimmed and upper-cased, so " nfse " and "NFSe" both match.
            String sMod = ( sModelo ?? String.Empty ).Trim().ToUpper();

            return sMod == cntModelo_Servico || sMod == "7" || sMod == "07" || sMod == "NFSE";
        }

        // Grava as retenções e os dados de serviço da nota.
        private static void Gravar_Servico( Entrada_Documento objEntrada, BriveVan.Objetos.clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao )
        {
            Entrada_Documento_Servico objServico = objEntrada.Servico;
            // A document with no service data writes nothing.
            if ( objServico == null ) return;

            Stored_Procedure objProcedure = new Stored_Procedure( "sp_Negocios_Motor_Entrada_Documentos_Gravar_Servico" );
            objProcedure.Adicionar_Parametro( "@fiin_pkey", SqlDbType.Char, objNota.Pkey, false );

            // Each tax adds three parameters through Adicionar_Retencao, so the procedure gets
            // value, rate and code for all six taxes.
            Adicionar_Retencao( objProcedure, "ISSQN", objServico.ISSQN );
            Adicionar_Retencao( objProcedure, "INSS", objServico.INSS );
            Adicionar_Retencao( objProcedure, "PIS", objServico.PIS );
            Adicionar_Retencao( objProcedure, "COFINS", objServico.COFINS );
            Adicionar_Retencao( objProcedure, "IR", objServico.IR );
            Adicionar_Retencao( objProcedure, "CSLL", objServico.CSLL );

            // Blank text and empty nullable IDs go as DBNull so the columns hold NULL rather than
            // empty or zero.
            objProcedure.Adicionar_Parametro( "@finsv_lisv_fkey", SqlDbType.VarChar, String.IsNullOrWhiteSpace( objServico.Lista_Servico ) ? ( Object ) DBNull.Value : objServico.Lista_Servico.Trim(), false );
            objProcedure.Adicionar_Parametro( "@finsv_issft_id", SqlDbType.Int, objServico.ISS_Forma_Tributacao_ID.HasValue ? ( Object ) objServico.ISS_Forma_Tributacao_ID.Value : DBNull.Value, false );
            objProcedure.Adicionar_Parametro( "@finsv_isslc_id", SqlDbType.Int, objServico.ISS_Local_ID.HasValue ? ( Object ) objServico.ISS_Local_ID.Value : DBNull.Value, false );

            objConexao.Executar_Stored_Procedure( objProcedure );
        }

        // Valor e alíquota arredondados a duas casas; código vazio vai como nulo.
        private static void Adicionar_Retencao( Stored_Procedure objSP, String sTributo, Entrada_Documento_Retencao objRetencao )
        {
            // A missing withholding is sent with a fresh instance's values, so all three
            // parameters are always present.
            Entrada_Documento_Retencao objR = objRetencao ?? new Entrada_Documento_Retencao();

            // Math.Round uses banker's rounding by default: 12.345 becomes 12.34, while 12.355
            // becomes 12.36.
            objSP.Adicionar_Parametro( "@finsv_retencao_" + sTributo, SqlDbType.Decimal, Math.Round( objR.Valor, 2 ), false );
            objSP.Adicionar_Parametro( "@finsv_retencao_" + sTributo + "_Aliq", SqlDbType.Decimal, Math.Round( objR.Aliquota, 2 ), false );
            objSP.Adicionar_Parametro( "@finsv_retencao_" + sTributo + "_codigo", SqlDbType.VarChar, String.IsNullOrWhiteSpace( objR.Codigo ) ? ( Object ) DBNull.Value : objR.Codigo.Trim(), false );
        }

        // Inteiro de até 10 dígitos vira o número com zeros à esquerda até completar 10 posições; o resto passa
        // sem mexer.
        public static String Normalizar_Numero( String sNumero )
        {
            String sNum = ( sNumero ?? String.Empty ).Trim();
            // Only non-empty all-digit strings of up to 10 characters are padded: "123" becomes
            // "0000000123"; "12345678901" and "12A" come back trimmed but unpadded.
            if ( sNum.Length > 0 && sNum.Length <= 10 && sNum.All( Char.IsDigit ) ) return sNum.PadLeft( 10, '0' );

            return sNum;
        }

        // Responde se a nota já está lançada, devolvendo o fiin_id encontrado.
        public static Exception Procurar_Nota_Lancada( Entrada_Documento.eEmitente Emitente_Tipo, String sEmitente_Pkey,
                                                       String sModelo, String sSerie, String sNumero, DateTime dData_Emissao,
                                                       out Int32 iFiin_ID, ConexaoSqlClient objConexao = null )
        {
            // Int32.MinValue is the not-found result; the caller checks for it rather than for
            // zero.
            iFiin_ID = Int32.MinValue;

            // Without emitter or number there is nothing to match, so no query runs and the result
            // stays not-found.
            if ( String.IsNullOrWhiteSpace( sEmitente_Pkey ) || String.IsNullOrWhiteSpace( sNumero ) ) return null;

            // For the service model the match needs the issue date, so a missing date skips the
            // lookup instead of matching on emitter and number alone.
            if ( Modelo_Servico( sModelo ) && dData_Emissao == DateTime.MinValue ) return null;

            Boolean bConectou = false;
            try
            {
                if ( objConexao == null ) { objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao ); bConectou = true; }

                Stored_Procedure objProcedure = new Stored_Procedure( "sp_Negocios_Motor_Entrada_Documentos_Validar" );

                objProcedure.Adicionar_Parametro( "@Emitente_Cliente", SqlDbType.Bit, Emitente_Tipo == Entrada_Documento.eEmitente.Cliente, false );
                objProcedure.Adicionar_Parametro( "@Emitente_Pkey", SqlDbType.Char, sEmitente_Pkey.Trim(), false );
                objProcedure.Adicionar_Parametro( "@Serie", SqlDbType.VarChar, ( sSerie ?? String.Empty ).Trim(), false );
                // Numbers are padded the same way Validar pads them, so "123" and "0000000123"
                // find the same note.
                objProcedure.Adicionar_Parametro( "@Numero", SqlDbType.VarChar, Normalizar_Numero( sNumero ), false );

                // File ID, warehouse and product list go empty or null, so this lookup passes no
                // file, warehouse or products to the procedure.
                objProcedure.Adicionar_Parametro( "@ID_Arquivo", SqlDbType.VarChar, String.Empty, false );
                objProcedure.Adicionar_Parametro( "@almx_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
                objProcedure.Adicionar_Parametro( "@Produtos", SqlDbType.Xml, String.Empty, false );
                Adicionar_Modelo_e_Emissao( objProcedure, sModelo, dData_Emissao );

                objConexao.Carregar_Stored_Procedure( objProcedure );

                // Any returned row means a duplicate exists; only the first row's fiin_id is used.
                if ( objProcedure.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
                    iFiin_ID = Convert.ToInt32( objProcedure.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "fiin_id" ] );

                return null;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConectou ) objConexao.Fechar();
            }
        }

        private static Boolean Modelo_Servico( String sModelo )
        {
            // Case-insensitive comparison with the service-model constant after trimming; null
            // counts as empty.
            return String.Equals( ( sModelo ?? String.Empty ).Trim(), cntModelo_Servico, StringComparison.OrdinalIgnoreCase );
        }

        // A mensagem de duplicidade troca de frase quando o modelo é SV.
        public static String Texto_Nota_Repetida( String sModelo )
        {
            // The wording follows the key used for the duplicate check: model, series and number
            // normally, number and issue date for the service model.
            if ( ! Modelo_Servico( sModelo ) ) return "o mesmo emitente, modelo, série e número";

            return "o mesmo emitente, número e data de emissão";
        }

        private static void Adicionar_Modelo_e_Emissao( Stored_Procedure objSP, String sModelo, DateTime dData_Emissao )
        {
            objSP.Adicionar_Parametro( "@Modelo", SqlDbType.VarChar, ( sModelo ?? String.Empty ).Trim(), false );
            // DateTime.MinValue stands for no date and goes as DBNull; otherwise only the date
            // part is sent.
            objSP.Adicionar_Parametro( "@Data_Emissao", SqlDbType.Date, dData_Emissao == DateTime.MinValue ? ( Object ) DBNull.Value : dData_Emissao.Date, false );
        }

        // Confere e calcula o documento: bloqueios viram restrições, o resto vira aviso.
        public static Exception Validar( Entrada_Documento objEntrada,
                                         out List<BriveVan.Objetos.clsRestricoes_Item> listRestricoes,
                                         out List<String> listAvisos,
                                         ConexaoSqlClient objConexao = null )
        {
            // Public entry point; the loaded context is discarded.
            Entrada_Documento_Contexto objContexto;
            return Validar( objEntrada, out listRestricoes, out listAvisos, out objContexto, objConexao );
        }

        private static Exception Validar( Entrada_Documento objEntrada,
                                          out List<BriveVan.Objetos.clsRestricoes_Item> listRestricoes,
                                          out List<String> listAvisos,
                                          out Entrada_Documento_Contexto objContexto,
                                          ConexaoSqlClient objConexao )
        {
            listRestricoes = new List<BriveVan.Objetos.clsRestricoes_Item>();
            listAvisos = new List<String>();
            objContexto = null;

            // A null document gives one blocking restriction and no database work.
            if ( objEntrada == null )
            {
                Restricao( listRestricoes, null, "Nenhuma nota foi informada.", BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );
                return null;
            }

            Boolean bConectou = false;
            try
            {
                if ( objConexao == null ) { objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao ); bConectou = true; }

                // Normalized first, and written back into the document, so later checks and the
                // saved note see the padded number.
                objEntrada.Numero = Normalizar_Numero( objEntrada.Numero );

                // Checks that need no database run first; their critiques are merged with the
                // calculation's below.
                List<Entrada_Documento_Critica> listCriticas = Conferir_Entrada( objEntrada );

                Exception objException = Entrada_Documento_Contexto.Carregar( objEntrada, out objContexto, objConexao );
                // A context load failure is returned as-is and stops validation, leaving the
                // restriction and warning lists as they were filled so far.
                if ( objException != null ) return objException;

                listCriticas.AddRange( Calcular( objEntrada, objContexto ) );

                foreach ( Entrada_Documento_Critica objCritica in listCriticas )
                {
                    // Only Erro-level critiques block saving; every other level becomes a warning
                    // text carrying the item sequence.
                    if ( objCritica.Nivel == Entrada_Documento_Critica.eNivel.Erro )
                        Restricao( listRestricoes, objCritica.Item_Sequencia, objCritica.Mensagem, BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );
                    else
                        listAvisos.Add( Texto_Item( objCritica.Item_Sequencia, objCritica.Mensagem ) );
                }

                // Extra save rules run only for manual entry; pre-notes get only the billing
                // check; other origins get neither.
                if ( objEntrada.Origem == Entrada_Documento.eOrigem.Entrada_Manual )
                {
                    objException = Validar_Regras_Salvar( objEntrada, objContexto, listRestricoes, listAvisos, objConexao );
                    if ( objException != null ) return objException;
                }
                else if ( objEntrada.Origem == Entrada_Documento.eOrigem.Pre_Nota )
                    Validar_Cobranca_Pre_Nota( objEntrada, listRestricoes );

                return null;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConectou ) objConexao.Fechar();
            }
        }

        // Monta a pré-nota e confere a cobrança antes do recebimento.
        public static Exception Conferir_Cobranca_Pre_Nota( Int32 iPre_Nota_ID )
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Always opens its own connection, so this method closes it whenever it is open at
                // the end.
                objConexao = new ConexaoSqlClient( Global.GlobalUtil.Logon.String_Conexao );

                Entrada_Documento objEntrada;
                // Builds the document from the pre-note, then only the billing rules are checked,
                // not the full validation.
                Exception objException = Montar_Por_Pre_Nota( iPre_Nota_ID, DateTime.Now, String.Empty, out objEntrada, objConexao );
                if ( objException != null ) return objException;

                List<BriveVan.Objetos.clsRestricoes_Item> listRestricoes = new List<BriveVan.Objetos.clsRestricoes_Item>();
                Validar_Cobranca_Pre_Nota( objEntrada, listRestricoes );

                if ( listRestricoes.Count == 0 ) return null;

                // All restriction descriptions are joined into one informative message, one per
                // line under a heading.
                return new CALTARIX.Exceptions.MensagemInformativa_Exception( "A pré-nota não pode ser recebida:" + Environment.NewLine + Environment.NewLine +
                                                                         String.Join( Environment.NewLine, listRestricoes.Select( r => r.Descricao ) ) );
            }
            catch ( Exception ex )
            {
                // Every failure, including database errors, is returned rather than thrown.
                return ex;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open ) objConexao.Fechar();
            }
        }

        // Com emitente cliente e parcelas: exige plano de contas, rateio de centros de custo fechando 100% e
        // parcelas com vencimento e valor.
        private static void Validar_Cobranca_Pre_Nota( Entrada_Documento objEntrada, List<BriveVan.Objetos.clsRestricoes_Item> listRestricoes )
        {
            List<Entrada_Documento_Duplicata> listDuplicatas = objEntrada.Duplicatas ?? new List<Entrada_Documento_Duplicata>();

            // Only client-emitted documents with at least one installment are checked; otherwise
            // no restriction is added.
            if ( objEntrada.Emitente_Tipo != Entrada_Documento.eEmitente.Cliente || listDuplicatas.Count == 0 ) return;

            if ( String.IsNullOrWhiteSpace( objEntrada.Conta_Fluxo_Caixa_ID ) )
                Restricao( listRestricoes, null, "Informe o plano de contas dos títulos a pagar na aba Cobrança da pré-nota.", BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );

            List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> listCentros = objEntrada.Centros_Custo_Rateio ?? new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
            if ( listCentros.Count == 0 )
                Restricao( listRestricoes, null, "Informe ao menos um centro de custo dos títulos a pagar na aba Cobrança da pré-nota.", BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );
            else if ( Math.Round( listCentros.Sum( c => c.Percentual_Rateio ), 2 ) != 100M )
                Restricao( listRestricoes, null, String.Format( "O rateio dos centros de custo da pré-nota soma {0:N2}%, e precisa fechar 100%.", listCentros.Sum( c => c.Percentual_Rateio ) ), BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );

            // Each installment is checked on its own, so one installment can add both a
            // missing-date and a zero-value restriction.
            foreach ( Entrada_Documento_Duplicata objDuplicata in listDuplicatas )
            {
                if ( objDuplicata.Vencimento == DateTime.MinValue )
                    Restricao( listRestricoes, null, String.Format( "A parcela {0} da cobrança está sem vencimento.", objDuplicata.Parcela ), BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );

                // Negative values are also caught here, though the message speaks of zero.
                if ( objDuplicata.Valor <= 0M )
                    Restricao( listRestricoes, null, String.Format( "A parcela {0} da cobrança está com valor zero.", objDuplicata.Parcela ), BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido );
            }
        }
    }
}
