using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Manipular Família Nivél 1 Produtos
    /// </summary>
    public class clsFamilia_Nivel_1 : ClasseBase
    {
        /// <summary>
        /// Chave Primária da Família
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Código da Família
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Nome da Família
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Retorna a data de replicação da Família
        /// </summary>
        public DateTime Data_Replicacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Contrustor da Classe Família Nivel 1
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão do Sistema</param>
        public clsFamilia_Nivel_1( clsSessao objSessao )
            : base( objSessao )
        {
        }

        /// <summary>
        /// Contrustor da Classe Família Nivel 1
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão do Sistema</param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsFamilia_Nivel_1( clsSessao objSessao, string sString_Conexao )
            : base( objSessao, sString_Conexao )
        {
        }

        /// <summary>
        /// Contrustor da Classe Família Nivel 1
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão do Sistema</param>
        /// <param name="objConexao">Objeto com dados da conexão</param>
        public clsFamilia_Nivel_1( clsSessao objSessao, ConexaoSqlClient objConexao )
            : base( objSessao, objConexao )
        {
        }

        /// <summary>
        /// Salvar a Família no Banco de Dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spQuery;
            // A blank ID means a new record. The insert returns the generated key through @chave,
            // a char of 4. Any other ID updates the existing row.
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                spQuery = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Salvar_Inserir" );
                spQuery.Adicionar_Parametro_Retorno( "@chave", SqlDbType.Char, 4 );
            }
            else
            {
                spQuery = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Salvar_Atualizar" );
                spQuery.Adicionar_Parametro( "@fal1_pkey", SqlDbType.Char, ID, false );
            }

            // Codigo is never sent. It is only filled in on load.
            spQuery.Adicionar_Parametro( "@fal1_desc", SqlDbType.VarChar, Nome, false );

            try
            {
                myConexao.Executar_Stored_Procedure( spQuery );
            }
            catch ( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            // ID is still blank here after an insert. A failed insert throws above and leaves ID
            // blank, so calling Salvar again runs another insert.
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                ID = spQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carregar os dados da Familia
        /// </summary>
        /// <returns>Retorna se carregou os dados da Familia</returns>
        public bool Carregar()
        {
            // ID must hold a non-blank key before loading.
            if ( ID.IsNullOrWhiteSpace() )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Carregar_ID" );
            spQuery.Adicionar_Parametro( "@ID", System.Data.SqlDbType.Char, ID, false );

            try
            {
                myConexao.Carregar_Stored_Procedure( spQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
            }
            catch ( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            // When no row matches, the fields keep their previous values and false is returned.
            if ( spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                _Carregar_Campos( spQuery.Retorno_DataSet );
            }

            bool bRetorno = spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0;
            spQuery.Retorno_DataSet.Dispose();
            spQuery = null;

            return bRetorno;
        }

        /// <summary>
        /// Carregar os dados da Familia
        /// </summary>
        /// <returns>Retorna se carregou os dados da Familia</returns>
        public bool Carregar_Por_Nome()
        {
            if ( Nome.IsNullOrWhiteSpace() )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "Nome" ) );
            }

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Carregar_Por_Nome" );
            // Unlike level 2, this lookup is not limited to a parent and searches all level-1
            // families by name.
            spQuery.Adicionar_Parametro( "@fal1_desc", System.Data.SqlDbType.Char, Nome, false );

            try
            {
                myConexao.Carregar_Stored_Procedure( spQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
            }
            catch ( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            if ( spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                // Only the first row is read when several match.
                _Carregar_Campos( spQuery.Retorno_DataSet );
            }

            bool bRetorno = spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0;
            spQuery.Retorno_DataSet.Dispose();
            spQuery = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os dados no Objeto
        /// </summary>
        /// <param name="dsQry">DataSet com os dados</param>
        private void _Carregar_Campos( DataSet dsQry )
        {
            myCarregado = true;
            // ID is kept untrimmed, while Codigo and Nome are trimmed.
            ID = dsQry.Tables[ 0 ].Rows[ 0 ][ "fal1_pkey" ].ToString();
            Codigo = dsQry.Tables[ 0 ].Rows[ 0 ][ "fal1_code" ].ToString().Trim();
            Nome = dsQry.Tables[ 0 ].Rows[ 0 ][ "fal1_desc" ].ToString().Trim();

            // A null date column converts to an empty string, so DateTime.MinValue marks a family
            // with no replication date.
            if ( !string.IsNullOrWhiteSpace( dsQry.Tables[ 0 ].Rows[ 0 ][ "fal1_expo_date" ].ToString() ) )
                Data_Replicacao = Convert.ToDateTime( dsQry.Tables[ 0 ].Rows[ 0 ][ "fal1_expo_date" ] );
            else
                Data_Replicacao = DateTime.MinValue;
        }
    }
}
