/*
 * Maps one service order status row to an object and saves, loads, deletes and lists it through
 * stored procedures, rethrowing database errors through Erros.Traduzir_Erro. Salvar inserts or
 * updates depending on whether ID is blank. There are three optional links, to a service order
 * type, another status and a movement type, each kept as a key. Each link property loads its
 * object lazily on first read, either on the open shared connection or on a separate one it closes
 * afterwards. A link setter keeps the key in step and clears it on null. Carregar fills the fields
 * and drops the cached link objects, so later reads follow the new keys.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using System;
    using System.Data;
    using System.Drawing;

    public class clsOrdem_Servico_Status : ClasseBase
    {
        /// <summary>
        /// Keys of the optional links; an empty string means no link, and Salvar sends that as
        /// DBNull.
        /// </summary>
        private string myOsst_remessa_osti_fkey = string.Empty;
        private string myOsst_remessa_osst_fkey = string.Empty;
        private string myOsst_remessa_moty_fkey = string.Empty;
        private clsOrdem_Servico_Tipo myRemessa_OS_Tipo;
        private clsOrdem_Servico_Status myRemessa_OS_Status;
        private clsTipo_Movimento myRemessa_Tipo_Movimento;
        /// <summary>
        /// Empty until Salvar inserts the row or Carregar reads it; Salvar's blank test on it
        /// chooses between insert and update.
        /// </summary>
        public String ID { get; set; } = string.Empty;
        public String Codigo { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public Boolean Preencher_Data_Retirada { get; set; }
        public Boolean Encerrar_OS { get; set; }
        /// <summary>
        /// Int32.MinValue is what Salvar sends when no Win32 color was set or loaded.
        /// </summary>
        public Int32 Cor_Win32 { get; set; } = Int32.MinValue;
        /// <summary>
        /// Saved as a packed ARGB integer; when a loaded row has none, it is derived from
        /// Cor_Win32.
        /// </summary>
        public Color Cor_RGB { get; set; }
        public Boolean Status_Padrao { get; set; }
        /// <summary>
        /// Read-only view of the key, so callers can test for a link without loading the linked
        /// type.
        /// </summary>
        public String Remessa_OS_Tipo_ID => myOsst_remessa_osti_fkey;
        /// <summary>
        /// Lazy type link. A key that fails the IsNullOrWhiteSpace check means no link, so nothing
        /// is loaded and null is returned.
        /// </summary>
        public clsOrdem_Servico_Tipo Remessa_OS_Tipo
        {
            get
            {
                if (myRemessa_OS_Tipo == null && !myOsst_remessa_osti_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRemessa_OS_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao)
                        {
                            ID = myOsst_remessa_osti_fkey
                        };
                        myRemessa_OS_Tipo.Carregar();
                    }
                    else
                    {
                        myRemessa_OS_Tipo = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao)
                        {
                            ID = myOsst_remessa_osti_fkey
                        };
                        myRemessa_OS_Tipo.Carregar();
                        myRemessa_OS_Tipo.Conexao.Fechar();
                    }
                }
                return myRemessa_OS_Tipo;
            }
            // Null also clears the key, so the next Salvar writes DBNull for this link.
            set
            {
                myRemessa_OS_Tipo = value;
                if (value != null)
                {
                    myOsst_remessa_osti_fkey = myRemessa_OS_Tipo.ID;
                }
                else
                {
                    myOsst_remessa_osti_fkey = string.Empty;
                }
            }
        }
        public String Remessa_OS_Status_ID => myOsst_remessa_osst_fkey;
        /// <summary>
        /// A status can point to another status. Because loading is lazy, Carregar never follows
        /// the chain; each further step loads only when this property is read.
        /// </summary>
        public clsOrdem_Servico_Status Remessa_OS_Status
        {
            get
            {
                if (myRemessa_OS_Status == null && !myOsst_remessa_osst_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRemessa_OS_Status = new clsOrdem_Servico_Status(mySessao, myConexao)
                        {
                            ID = myOsst_remessa_osst_fkey
                        };
                        myRemessa_OS_Status.Carregar();
                    }
                    else
                    {
                        myRemessa_OS_Status = new clsOrdem_Servico_Status(mySessao, myConexao.String_Conexao)
                        {
                            ID = myOsst_remessa_osst_fkey
                        };
                        myRemessa_OS_Status.Carregar();
                        myRemessa_OS_Status.Conexao.Fechar();
                    }
                }
                return myRemessa_OS_Status;
            }
            set
            {
                myRemessa_OS_Status = value;
                if (value != null)
                {
                    myOsst_remessa_osst_fkey = myRemessa_OS_Status.ID;
                }
                else
                {
                    myOsst_remessa_osst_fkey = string.Empty;
                }
            }
        }
        public String Remessa_Tipo_Movimento_Pkey => myOsst_remessa_moty_fkey;
        /// <summary>
        /// The movement type is keyed by Pkey rather than ID; the getter sets Pkey before calling
        /// Carregar.
        /// </summary>
        public clsTipo_Movimento Remessa_Tipo_Movimento
        {
            get
            {
                if (myRemessa_Tipo_Movimento == null && !myOsst_remessa_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRemessa_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao)
                        {
                            Pkey = myOsst_remessa_moty_fkey
                        };
                        myRemessa_Tipo_Movimento.Carregar();
                    }
                    else
                    {
                        myRemessa_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao)
                        {
                            Pkey = myOsst_remessa_moty_fkey
                        };
                        myRemessa_Tipo_Movimento.Carregar();
                        myRemessa_Tipo_Movimento.Conexao.Fechar();
                    }
                }
                return myRemessa_Tipo_Movimento;
            }
            set
            {
                myRemessa_Tipo_Movimento = value;
                if (value != null)
                {
                    myOsst_remessa_moty_fkey = myRemessa_Tipo_Movimento.Pkey;
                }
                else
                {
                    myOsst_remessa_moty_fkey = string.Empty;
                }
            }
        }
        public clsOrdem_Servico_Status(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Servico_Status(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Servico_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 6);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@osst_pkey", System.Data.SqlDbType.Char, ID);
            }
            // Codigo is not sent, so it only ever arrives through Carregar.
            objSP.Adicionar_Parametro("@osst_desc", System.Data.SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@osst_color", System.Data.SqlDbType.Int, Cor_Win32);

            // Link keys that fail the blank check are sent as DBNull, so the column holds no link
            // rather than an empty string.
            if (myOsst_remessa_osti_fkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@osst_remessa_osti_fkey", System.Data.SqlDbType.VarChar, myOsst_remessa_osti_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@osst_remessa_osti_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);
            }

            if (myOsst_remessa_osst_fkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@osst_remessa_osst_fkey", System.Data.SqlDbType.VarChar, myOsst_remessa_osst_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@osst_remessa_osst_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);
            }

            if (myOsst_remessa_moty_fkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@osst_remessa_moty_fkey", System.Data.SqlDbType.VarChar, myOsst_remessa_moty_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@osst_remessa_moty_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);
            }

            objSP.Adicionar_Parametro("@osst_encerra_os", System.Data.SqlDbType.Bit, Encerrar_OS);
            objSP.Adicionar_Parametro("@osst_preenche_data_retirada", System.Data.SqlDbType.Bit, Preencher_Data_Retirada);
            objSP.Adicionar_Parametro("@osst_default", System.Data.SqlDbType.Bit, Status_Padrao);
            // The color is stored as its ARGB value: Color.Red gives 0xFFFF0000, which as an Int32
            // is -65536, and an unset Cor_RGB is Color.Empty, whose ToArgb is 0.
            objSP.Adicionar_Parametro("@osst_cor_argb", System.Data.SqlDbType.Int, Cor_RGB.ToArgb());

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            // Tested again because only an insert returns a key; after an update ID stays as it
            // was.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads the row for ID and returns true when one was found. With no row, the properties
        /// keep their old values and false is returned. A blank ID throws before any database call.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_ID");
            objSP.Adicionar_Parametro("@osst_pkey", System.Data.SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed after the fields are copied, so nothing here keeps a
            // reference to it.
            objSP.Retorno_DataSet.Dispose();
            return retorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties and marks the object as
        /// loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osst_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["osst_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["osst_desc"].ToString();
            Cor_Win32 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["osst_color"]);

            // A stored ARGB value wins. Otherwise ColorTranslator.FromWin32 reads Cor_Win32 in
            // 0x00BBGGRR order, so 255 becomes red and 0xFF0000 becomes blue.
            if (dsQry.Tables[0].Rows[0]["osst_cor_argb"].Equals(System.DBNull.Value) == false)
            {
                Cor_RGB = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["osst_cor_argb"]));
            }
            else
            {
                Cor_RGB = ColorTranslator.FromWin32(Cor_Win32);
            }

            Preencher_Data_Retirada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_preenche_data_retirada"]);
            Encerrar_OS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_encerra_os"]);
            Status_Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_default"]);

            // DBNull.ToString gives an empty string, which the getters treat as no link; nulling
            // each cached object makes the next read load the object for the new key.
            myOsst_remessa_osti_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_osti_fkey"].ToString();
            myRemessa_OS_Tipo = null;

            myOsst_remessa_osst_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_osst_fkey"].ToString();
            myRemessa_OS_Status = null;

            myOsst_remessa_moty_fkey = dsQry.Tables[0].Rows[0]["osst_remessa_moty_fkey"].ToString();
            myRemessa_Tipo_Movimento = null;
        }

        /// <summary>
        /// Deletes the row for ID, which must not be blank; the properties keep their values
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Excluir");
            objSP.Adicionar_Parametro("@osst_pkey", System.Data.SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
        }

        /// <summary>
        /// Returns every status as a DataSet on the given connection rather than an instance one,
        /// and leaves the DataSet undisposed for the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Same list restricted to one service order type, filtered by tipo.ID; tipo must not be
        /// null.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsOrdem_Servico_Tipo tipo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos_Ref_TipoOS");
            objSP.Adicionar_Parametro("@osxx_osti_fkey", System.Data.SqlDbType.Char, tipo.ID);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
    }
}
