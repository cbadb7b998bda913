/*
 * Stores and reads order-status records through stored procedures. Salvar inserts when ID is blank
 * and updates otherwise. Carregar reads one row by ID and hands it to _Carregar_Campos, and
 * Excluir deletes by ID. Three optional references (an order type, another status and a movement
 * type) are each held as a key string plus a cached object; the key is what gets saved and loaded,
 * and the object is built from its key on first read. Loading a row resets the three cached
 * objects so they are rebuilt from the fresh keys, and the static Carregar_Todos overloads return
 * whole lists without an instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Drawing;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Cláusula que representa os status da OS
    /// </summary>
    public class clsOrdem_Servico_Status : ClasseBase
    {
        #region Variáveis

        /// <summary>
        /// Key of the referenced order type; empty means no reference, and Salvar then sends
        /// DBNull. It changes only through the Remessa_OS_Tipo setter or by loading a row, so the
        /// read-only ID property and the cached object stay in step.
        /// </summary>
        private string myOsst_remessa_osti_fkey = string.Empty;
        public string Remessa_OS_Tipo_ID
        {
            get => myOsst_remessa_osti_fkey;
        }

        private clsOrdem_Servico_Tipo myRemessa_OS_Tipo = null;
        public clsOrdem_Servico_Tipo Remessa_OS_Tipo {
            get {
                // Builds the object once per key. When this instance's connection is already open
                // it is shared; otherwise the type gets its own connection from the same
                // connection string, which is closed after loading, so this instance's connection
                // state is left alone. If Carregar finds no row, the object is still cached with
                // only its ID filled.
                if (myRemessa_OS_Tipo == null && !myOsst_remessa_osti_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myRemessa_OS_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao);
                        myRemessa_OS_Tipo.ID = myOsst_remessa_osti_fkey;
                        myRemessa_OS_Tipo.Carregar();
                    }
                    else {
                        myRemessa_OS_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao);
                        myRemessa_OS_Tipo.ID = myOsst_remessa_osti_fkey;
                        myRemessa_OS_Tipo.Carregar();
                        myRemessa_OS_Tipo.Conexao.Fechar();
                    }
                }

                return myRemessa_OS_Tipo;
            }
            set {
                myRemessa_OS_Tipo = value;

                // Assigning null clears the key too, so Salvar will store the reference as DBNull.
                if (value != null) myOsst_remessa_osti_fkey = myRemessa_OS_Tipo.ID;
                else myOsst_remessa_osti_fkey = string.Empty;
            }
        }

        private string myOsst_remessa_osst_fkey = string.Empty;
        public string Remessa_OS_Status_ID
        {
            get => myOsst_remessa_osst_fkey;
        }

        private clsOrdem_Servico_Status myRemessa_OS_Status = null;
        public clsOrdem_Servico_Status Remessa_OS_Status
        {
            get
            {
                // Same lazy load as Remessa_OS_Tipo, but the target is another status of this same
                // class. Each access loads only one level, so a chain of statuses is followed only
                // as far as callers keep reading Remessa_OS_Status.
                if (myRemessa_OS_Status == null && !myOsst_remessa_osst_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRemessa_OS_Status = new clsOrdem_Servico_Status(mySessao, myConexao);
                        myRemessa_OS_Status.ID = myOsst_remessa_osst_fkey;
                        myRemessa_OS_Status.Carregar();
                    }
                    else
                    {
                        myRemessa_OS_Status = new clsOrdem_Servico_Status(mySessao, myConexao.String_Conexao);
                        myRemessa_OS_Status.ID = myOsst_remessa_osst_fkey;
                        myRemessa_OS_Status.Carregar();
                        myRemessa_OS_Status.Conexao.Fechar();
                    }
                }

                return myRemessa_OS_Status;
            }
            set {
                myRemessa_OS_Status = value;

                if (value != null) myOsst_remessa_osst_fkey = myRemessa_OS_Status.ID;
                else myOsst_remessa_osst_fkey = string.Empty;
            }
        }

        private string myOsst_remessa_moty_fkey = string.Empty;
        public string Remessa_Tipo_Movimento_Pkey
        {
            get => myOsst_remessa_moty_fkey;
        }

        private clsTipo_Movimento myRemessa_Tipo_Movimento = null;
        public clsTipo_Movimento Remessa_Tipo_Movimento
        {
            get
            {
                // Movement types are addressed by Pkey rather than ID; otherwise the load follows
                // the same open-or-own-connection rule as the other two references.
                if (myRemessa_Tipo_Movimento == null && !myOsst_remessa_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRemessa_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myRemessa_Tipo_Movimento.Pkey = myOsst_remessa_moty_fkey;
                        myRemessa_Tipo_Movimento.Carregar();
                    }
                    else
                    {
                        myRemessa_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myRemessa_Tipo_Movimento.Pkey = myOsst_remessa_moty_fkey;
                        myRemessa_Tipo_Movimento.Carregar();
                        myRemessa_Tipo_Movimento.Conexao.Fechar();
                    }
                }

                return myRemessa_Tipo_Movimento;
            }
            set
            {
                myRemessa_Tipo_Movimento = value;

                if (value != null) myOsst_remessa_moty_fkey = myRemessa_Tipo_Movimento.Pkey;
                else myOsst_remessa_moty_fkey = string.Empty;
            }
        }

        #endregion

        #region Propriedades
        /// <summary>
        /// A blank ID marks a record not yet stored: Salvar inserts it, while Carregar and Excluir
        /// refuse it.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Preencher_Data_Retirada { get; set; } = false;
        public bool Encerrar_OS { get; set; } = false;
        /// <summary>
        /// Holds int.MinValue until loaded or set, and Salvar sends whatever value it holds.
        /// </summary>
        public int Cor_Win32 { get; set; } = int.MinValue;
        /// <summary>
        /// Defaults to Color.Empty, whose ToArgb gives 0 when saved.
        /// </summary>
        public Color Cor_RGB { get; set; }
        public bool Status_Padrao { get; set; } = false;
        #endregion

        #region Construtores
        public clsOrdem_Servico_Status(clsSessao objSessao) : base(objSessao) { }

        public clsOrdem_Servico_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOrdem_Servico_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
            Stored_Procedure sp;

            if (string.IsNullOrWhiteSpace(ID))
            {
                // Insert path: the procedure hands back the new key in @chave as a six-character
                // Char value.
                sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Salvar_Atualizar");
                sp.Adicionar_Parametro("@osst_pkey", SqlDbType.Char, ID);
            }

            sp.Adicionar_Parametro("@osst_desc", SqlDbType.VarChar, Nome);
            sp.Adicionar_Parametro("@osst_color", SqlDbType.Int, Cor_Win32);


            // Blank keys go as DBNull so the column is stored as null instead of an empty string;
            // _Carregar_Campos turns that null back into an empty key.
            if (!myOsst_remessa_osti_fkey.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@osst_remessa_osti_fkey", SqlDbType.VarChar, myOsst_remessa_osti_fkey);
            else sp.Adicionar_Parametro("@osst_remessa_osti_fkey", SqlDbType.VarChar, DBNull.Value);

            if (!myOsst_remessa_osst_fkey.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@osst_remessa_osst_fkey", SqlDbType.VarChar, myOsst_remessa_osst_fkey);
            else sp.Adicionar_Parametro("@osst_remessa_osst_fkey", SqlDbType.VarChar, DBNull.Value);

            if (!myOsst_remessa_moty_fkey.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@osst_remessa_moty_fkey", SqlDbType.VarChar, myOsst_remessa_moty_fkey);
            else sp.Adicionar_Parametro("@osst_remessa_moty_fkey", SqlDbType.VarChar, DBNull.Value);

            sp.Adicionar_Parametro("@osst_encerra_os", SqlDbType.Bit, Encerrar_OS);
            sp.Adicionar_Parametro("@osst_preenche_data_retirada", SqlDbType.Bit, Preencher_Data_Retirada);
            sp.Adicionar_Parametro("@osst_default", SqlDbType.Bit, Status_Padrao);
            // ToArgb packs alpha, red, green and blue into one int, so opaque red (255, 255, 0, 0)
            // becomes 0xFFFF0000, which is -65536 as a signed Int.
            sp.Adicionar_Parametro("@osst_cor_argb", SqlDbType.Int, Cor_RGB.ToArgb());

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown after passing through Erros.Traduzir_Erro, and ID is
                // left unchanged.
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so this copies the generated key back and
            // marks the object loaded; a later Salvar then updates instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega uma configuração do tipo na base de dados.
        /// </summary>
        /// <returns>Retorna true se encontrar a configuração solicitada.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_ID");
            sp.Adicionar_Parametro("@osst_pkey", SqlDbType.VarChar, ID);
            bool bEncontrado;
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, every property stays as it was and false is returned; with rows, only
            // the first is read. The DataSet is disposed in both cases.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bEncontrado = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            return bEncontrado;
        }

        void _Carregar_Campos(DataSet dsQry)
        {
            // Copies the first row into the properties. osst_color and the three Bit columns must
            // not be DBNull, since Convert.ToInt32 and Convert.ToBoolean throw
            // InvalidCastException on it.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osst_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["osst_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["osst_desc"].ToString();
            Cor_Win32 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["osst_color"]);

            // Prefers the stored ARGB value. When that column is null it falls back to the Win32
            // color, whose int is laid out as 0x00BBGGRR, so 255 gives red and 0xFF0000 gives
            // blue.
            if (!dsQry.Tables[0].Rows[0]["osst_cor_argb"].Equals(DBNull.Value)) Cor_RGB = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["osst_cor_argb"]));
            else Cor_RGB = ColorTranslator.FromWin32(Cor_Win32);

            Preencher_Data_Retirada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_preenche_data_retirada"]);
            Encerrar_OS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_encerra_os"]);
            Status_Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_default"]);

            // DBNull.ToString yields an empty string, so a null reference loads as an empty key.
            // The cached object is cleared so the next property read loads the one matching this
            // key.
            myOsst_remessa_osti_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_osti_fkey"].ToString();
            myRemessa_OS_Tipo = null;

            myOsst_remessa_osst_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_osst_fkey"].ToString();
            myRemessa_OS_Status = null;

            myOsst_remessa_moty_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_moty_fkey"].ToString();
            myRemessa_Tipo_Movimento = null;
        }

        public void Excluir()
        {
            // A blank ID is rejected before any call. After the delete, the in-memory properties,
            // ID included, are left as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Excluir");
            sp.Adicionar_Parametro("@osst_pkey", SqlDbType.Char, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns the DataSet filled by the procedure; disposing it is left to the caller, unlike
        /// Carregar, which disposes its own.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsOrdem_Servico_Tipo tipo)
        {
            var sp = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos_Ref_TipoOS");

            // Filters the list by the given order type's ID; tipo must not be null, since its ID
            // is read directly.
            sp.Adicionar_Parametro("@osxx_osti_fkey", SqlDbType.Char, tipo.ID);

            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
