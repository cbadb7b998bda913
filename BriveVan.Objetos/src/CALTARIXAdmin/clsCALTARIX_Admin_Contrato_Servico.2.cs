/*
 * Loads one service contract row through stored procedures, chosen by contract ID, license ID or
 * customer key, and copies its columns into private fields that plain properties expose. Every
 * load path goes through _Carregar_Campos, which marks the object loaded and resets the cached
 * customer. It then refills the toll list from a second procedure keyed by the contract ID just
 * read. The customer is fetched lazily from the stored key on first access. The class also stores
 * a license hash and a contact password, and checks a contact's password while reading that
 * contact's access rights.
 */
using System ;
using System.Collections.Generic ;
using System.Data ;
using System.Security.Cryptography ;
using CALTARIX ;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Servico : ClasseBase
    {
        public clsCliente Cliente
        {
            get
            {
                // The customer is fetched only when the cache is null and a key is present.
                // _Carregar_Campos clears the cache, so the next get after a reload fetches the
                // customer for the new key.
                if ( myCliente == null && myConts_cust_fkey != string.Empty )
                {
                    // With an open shared connection the customer loads on it and leaves it open.
                    // Otherwise the customer gets its own connection from the same connection
                    // string, which is closed right after Carregar so no extra connection is left
                    // behind.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myCliente = new clsCliente( mySessao, myConexao ) ;
                        myCliente.ID = myConts_cust_fkey ;
                        myCliente.Carregar() ;
                    }
                    else
                    {
                        myCliente = new clsCliente( mySessao, myConexao.String_Conexao ) ;
                        myCliente.ID = myConts_cust_fkey ;
                        myCliente.Carregar() ;
                        myCliente.Conexao.Fechar() ;
                    }
                }

                return myCliente ;
            }
            set
            {
                myCliente = value ;
                // Keeps the key in step with the assigned customer so Carregar_Por_Cliente filters
                // by it. Assigning null sets the key to null rather than to an empty string.
                myConts_cust_fkey = myCliente?.ID ;
            }
        }

        /// <summary>
        /// Filled only by _Carregar_Pedagios after a load that found a row. The setter is private,
        /// so callers always see the same list instance, which is cleared and refilled.
        /// </summary>
        public List<clsPedagios> Pedagios { get ; private set ; } = new List<clsPedagios>() ;
        
        #region Atributos

        private string myID = string.Empty ;
        private string myLicenca_ID = string.Empty ;
        private string myLicenca = string.Empty ;
        private string myNumero = string.Empty ;
        private string myDescricao = string.Empty ;
        private DateTime myVigencia_Inicio = DateTime.MinValue ;
        /// <summary>
        /// MinValue here means the row had no end date; _Carregar_Campos sets it that way when the
        /// column is blank.
        /// </summary>
        private DateTime myVigencia_Fim = DateTime.MinValue ;
        private decimal myValor_Hora = decimal.Zero ;
        private decimal myDistancia_KM = decimal.Zero ;
        private decimal myValor_KM = decimal.Zero ;
        private decimal myValor_Contrato = decimal.Zero ;
        private decimal myValor_Pedagio = decimal.Zero ;
        private decimal myTempo_Minimo = decimal.Zero ;
        private decimal myTempo_Deslocamento = decimal.Zero ;
        private int myPeriodo_Renovacao = 0 ;
        private DateTime myData_Ultimo_Reajuste = DateTime.MinValue ;
        private string myObservacoes = string.Empty ;
        /// <summary>
        /// Customer key read from conts_cust_fkey. It is the filter for Carregar_Por_Cliente and
        /// the ID that the Cliente getter hands to clsCliente.
        /// </summary>
        private string myConts_cust_fkey = string.Empty ;
        private clsCliente myCliente = null ;

        #endregion
        
        #region Propriedades

        public string ID { get => myID ; set => myID = value ; }
        public string Licenca_ID { get => myLicenca_ID ; set => myLicenca_ID = value ; }
        public string Licenca { get => myLicenca ; set => myLicenca = value ; }
        public string Numero { get => myNumero ; set => myNumero = value ; }
        public string Descricao { get => myDescricao ; set => myDescricao = value ; }
        public DateTime Vigencia_Inicio { get => myVigencia_Inicio ; set => myVigencia_Inicio = value ; }
        public DateTime Vigencia_Fim { get => myVigencia_Fim ; set => myVigencia_Fim = value ; }
        public decimal Valor_Hora { get => myValor_Hora ; set => myValor_Hora = value ; }
        public decimal Distancia_KM { get => myDistancia_KM ; set => myDistancia_KM = value ; }
        public decimal Valor_KM { get => myValor_KM ; set => myValor_KM = value ; }
        public decimal Valor_Contrato { get => myValor_Contrato ; set => myValor_Contrato = value ; }
        public decimal Valor_Pedagio { get => myValor_Pedagio ; set => myValor_Pedagio = value ; }
        public decimal Tempo_Minimo { get => myTempo_Minimo ; set => myTempo_Minimo = value ; }
        public decimal Tempo_Deslocamento { get => myTempo_Deslocamento ; set => myTempo_Deslocamento = value ; }
        public int Periodo_Renovacao { get => myPeriodo_Renovacao ; set => myPeriodo_Renovacao = value ; }
        public DateTime Data_Ultimo_Reajuste { get => myData_Ultimo_Reajuste ; set => myData_Ultimo_Reajuste = value ; }
        public string Observacoes { get => myObservacoes ; set => myObservacoes = value ; }

        #endregion
        
        #region Construtores

        public clsCALTARIX_Admin_Contrato_Servico( clsSessao objSessao ) : base( objSessao )
        {
        }

        public clsCALTARIX_Admin_Contrato_Servico( clsSessao objSessao , string sString_Conexao ) : base( objSessao ,
            sString_Conexao )
        {
        }

        public clsCALTARIX_Admin_Contrato_Servico( clsSessao objSessao , ConexaoSqlClient objConexao ) : base( objSessao ,
            objConexao )
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Requires ID and sends it as an Int parameter. When the procedure yields at least one
        /// row, the fields are filled and the method returns true. With no rows it returns false
        /// and leaves every field as it was. Database errors are rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if ( string.IsNullOrWhiteSpace( myID ) )
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID" ) ) ;
            
            var objQry = new Stored_Procedure( "sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_ID" ) ;
            objQry.Adicionar_Parametro( "@ID" , SqlDbType.Int , myID , false ) ;
            
            try
            {
                myConexao.Carregar_Stored_Procedure( objQry ,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet ) ;
            }
            catch ( Exception erro )
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( erro ) ;
            }

            if ( objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                _Carregar_Campos( objQry.Retorno_DataSet ) ;
            }

            // The row count is taken before the DataSet is disposed on the next lines.
            var bRetorno = objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 ;
            
            objQry.Retorno_DataSet.Dispose() ;
            objQry = null ;
            
            return bRetorno ;
        }

        /// <summary>
        /// Same flow as Carregar, keyed by Licenca_ID as VarChar. If several rows match, only the
        /// first is loaded.
        /// </summary>
        public bool Carregar_Por_Licenca()
        {
            if ( string.IsNullOrWhiteSpace( myLicenca_ID ) )
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Licenca_ID" ) ) ;
            
            var objQry = new Stored_Procedure( "sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Licenca" ) ;
            objQry.Adicionar_Parametro( "@conts_licenca_id" , SqlDbType.VarChar , myLicenca_ID , false ) ;
            
            try
            {
                myConexao.Carregar_Stored_Procedure( objQry ,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet ) ;
            }
            catch ( Exception erro )
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( erro ) ;
            }

            if ( objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                _Carregar_Campos( objQry.Retorno_DataSet ) ;
            }

            var bRetorno = objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 ;
            
            objQry.Retorno_DataSet.Dispose() ;
            objQry = null ;
            
            return bRetorno ;
        }

        /// <summary>
        /// Same flow, keyed by the customer key sent as Char. A blank key is rejected before any
        /// query runs and is reported under the field name Cliente. Only the first returned row is
        /// used.
        /// </summary>
        public bool Carregar_Por_Cliente()
        {
            if ( string.IsNullOrWhiteSpace( myConts_cust_fkey ) )
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Cliente" ) ) ;
            
            var objQry = new Stored_Procedure( "sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Cliente" ) ;
            objQry.Adicionar_Parametro( "@conts_cust_fkey" , SqlDbType.Char , myConts_cust_fkey , false ) ;
            
            try
            {
                myConexao.Carregar_Stored_Procedure( objQry ,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet ) ;
            }
            catch ( Exception erro )
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( erro ) ;
            }

            if ( objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                _Carregar_Campos( objQry.Retorno_DataSet ) ;
            }

            var bRetorno = objQry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 ;
            
            objQry.Retorno_DataSet.Dispose() ;
            objQry = null ;
            
            return bRetorno ;
        }

        /// <summary>
        /// Copies the first row of the first table; every caller runs it only after checking that a
        /// row exists. DBNull becomes an empty string through ToString. Date and decimal columns
        /// are converted from their string form, so a blank value in any of them except
        /// conts_vigencia_fim throws a FormatException.
        /// </summary>
        private void _Carregar_Campos( DataSet dsQry )
        {
            // This is set before the conversions, so a conversion that throws leaves the object
            // marked loaded with only the earlier fields updated.
            myCarregado = true ;

            myID = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_id" ].ToString() ;
            myLicenca_ID = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_licenca_id" ].ToString() ;
            myLicenca = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_licenca" ].ToString() ;
            myNumero = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_numero" ].ToString() ;
            myDescricao = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_descricao" ].ToString() ;
            myVigencia_Inicio = Convert.ToDateTime( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_vigencia_inicio" ].ToString() ) ;
            
            if ( !string.IsNullOrWhiteSpace( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_vigencia_fim" ].ToString() ) )
                myVigencia_Fim = Convert.ToDateTime( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_vigencia_fim" ].ToString() ) ;
            else
                myVigencia_Fim = DateTime.MinValue ;
            
            myValor_Hora = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_valor_hora" ].ToString() ) ;
            myDistancia_KM = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_distancia_km" ].ToString() ) ;
            myValor_KM = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_valor_km" ].ToString() ) ;
            myValor_Contrato = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_valor_contrato" ].ToString() ) ;
            myValor_Pedagio = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_valor_pedagio" ].ToString() ) ;
            myTempo_Minimo = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_tempo_minimo" ].ToString() ) ;
            myTempo_Deslocamento = Convert.ToDecimal( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_tempo_deslocamento" ].ToString() ) ;
            // Parsed as a 16-bit value and then widened to int, so the column must lie between
            // -32768 and 32767 or an OverflowException is thrown.
            myPeriodo_Renovacao = Convert.ToInt16( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_periodo_renovacao" ].ToString() ) ;
            myData_Ultimo_Reajuste = Convert.ToDateTime( dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_ultimo_reajuste" ].ToString() ) ;
            myObservacoes = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_observacoes" ].ToString() ;
            myConts_cust_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "conts_cust_fkey" ].ToString() ;
            // Drops the cached customer so the Cliente getter reloads it for the key just read.
            myCliente = null ;
            
            // Must run after myID is set above, because the toll query is keyed by the contract ID
            // from this row.
            _Carregar_Pedagios() ;
        }

        private void _Carregar_Pedagios()
        {
            // Clearing first keeps a second load from appending duplicate tolls.
            Pedagios.Clear() ;

            var Qry = new Stored_Procedure( "sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Carregar_Pedagios" ) ;
            Qry.Adicionar_Parametro( "@conts_id" , SqlDbType.Int , myID , false ) ;
            myConexao.Carregar_Stored_Procedure( Qry ) ;

            foreach ( DataRow dr in Qry.Retorno_DataSet.Tables[ 0 ].Rows )
            {
                var objPedagio = new clsPedagios() ;
                objPedagio.Descricao = dr[ "cpdgs_nome" ].ToString() ;
                // The value is converted directly rather than through a string, so a null
                // cpdgs_valor throws an InvalidCastException.
                objPedagio.Valor = Convert.ToDecimal( dr[ "cpdgs_valor" ] ) ;
                Pedagios.Add( objPedagio ) ;
            }
        }

        /// <summary>
        /// Requires ID. Stores the given bytes against the contract as VarBinary without reading or
        /// changing any field of this object.
        /// </summary>
        public void Atualizar_Hash_Licenca( byte[] bytHash_Licenca )
        {
            if ( string.IsNullOrWhiteSpace( myID ) )
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID" ) ) ;

            var qry = new Stored_Procedure( "clsCALTARIX_Admin_Contrato_Servico_Atualizar_Hash_Licenca" ) ;
            qry.Adicionar_Parametro( "@conts_id" , SqlDbType.Int , myID , false ) ;
            qry.Adicionar_Parametro( "@hash" , SqlDbType.VarBinary , bytHash_Licenca , false ) ;
            myConexao.Executar_Stored_Procedure( qry ) ;
        }
        
        /// <summary>
        /// The encryption key is built from the contact ID as it stands, without trimming or
        /// upper-casing. The password is encrypted in ECB mode and written through the procedure;
        /// nothing is read back.
        /// </summary>
        public void Atualizar_Senha_Contato( clsContato objContato , string sSenha )
        {
            var objCripto = new CALTARIX.Criptografia( objContato.ID ) ;

            var Qry = new Stored_Procedure( "sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Atualizar_Senha_Contato" ) ;
            Qry.Adicionar_Parametro( "@ccusr_cont_id" , SqlDbType.Int , objContato.ID , false ) ;
            Qry.Adicionar_Parametro( "@ccusr_senha" , SqlDbType.VarChar , objCripto.Criptografar( sSenha , CipherMode.ECB ) , false ) ;
            myConexao.Executar_Stored_Procedure( Qry ) ;
        }

        /// <summary>
        /// Both out values are always assigned. If no user row exists for the contact, it returns
        /// false with every right false and an empty encrypted password. Otherwise the rights are
        /// read whether or not the password matches. The result is whether the supplied password,
        /// encrypted with a key built from the contact ID, equals ccusr_senha.
        /// </summary>
        public bool Validar_Contato( clsContato objContato , string sSenha , out string sSenha_Cripto , out Direitos_Contato Acessos )
        {
            // The key uses the trimmed, upper-cased ID, so an ID of " 12 " yields the key "12".
            var objCripto = new CALTARIX.Criptografia( objContato.ID.Trim().ToUpper() ) ;

            var Qry = new Stored_Procedure( "sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Validar_Contato" ) ;
            Qry.Adicionar_Parametro( "@ccusr_cont_id" , SqlDbType.Int , objContato.ID , false ) ;
            myConexao.Carregar_Stored_Procedure( Qry ) ;

            if ( Qry.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                Acessos = new Direitos_Contato() ;
                Acessos.Acesso_Financeiro = Convert.ToBoolean( Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_acesso_financeiro" ] ) ;
                Acessos.Acesso_Tarefas = Convert.ToBoolean( Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_acesso_tarefas" ] ) ;
                Acessos.Acesso_Dicionario = Convert.ToBoolean( Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_acesso_dicionario" ] ) ;
                Acessos.Acesso_TSQL = Convert.ToBoolean( Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_acesso_tsql" ] ) ;
                Acessos.Acesso_Teste_Email = Convert.ToBoolean( Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_acesso_teste_email" ] ) ;

                sSenha_Cripto = objCripto.Criptografar( sSenha , CipherMode.ECB ) ;

                // Compares the encrypted text as plain strings; the caller also receives that text
                // through sSenha_Cripto.
                return sSenha_Cripto == Qry.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ][ "ccusr_senha" ].ToString() ;
            }
            else
            {
                Acessos = new Direitos_Contato() ;
                sSenha_Cripto = string.Empty ;

                return false ;
            }
        }

        /// <summary>
        /// Every flag defaults to false, so the empty instance returned for an unknown contact
        /// grants nothing.
        /// </summary>
        public class Direitos_Contato
        {
            public bool Acesso_Financeiro { get; set; } = false ;
            public bool Acesso_Tarefas { get; set; } = false ;
            public bool Acesso_Dicionario { get; set; } = false ;
            public bool Acesso_TSQL { get; set; } = false ;
            public bool Acesso_Teste_Email { get; set; } = false ;
        }

        #endregion        
    }
}
