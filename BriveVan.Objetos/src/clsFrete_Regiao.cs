/*
 * Holds a freight region: name, UF, an optional city name, a percentage, a minimum value and up to
 * two carrier keys, one main and one for redespacho. Salvar picks the insert or the update
 * procedure by whether ID is empty and, after an insert, takes the generated key as ID. Carregar
 * fetches by ID and copies the first row through _Carregar_Campos, which also clears the cached
 * related objects. Transportadora, Transportadora_Redespacho and Cidade are stored as a key or a
 * name and are only loaded from the database when first read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFrete_Regiao : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Percentual and Valor_Minimo start at 0 and are always sent on save, so values never set
        /// are stored as 0.
        /// </summary>
        private decimal myPercentual = default;
        private decimal myValor_Minimo = default;
        private clsTransportadora myTransportadora = default;
        private clsTransportadora myTransportadora_Redespacho = default;
        private clsCidade myCidade = default;

        public string ID { get => myID; set { myID = value; } }
        public string Nome { get => myNome; set { myNome = value; } }
        /// <summary>
        /// Plain UF text; it is saved with the region and is also the sigla used to find the city's
        /// state when Cidade is loaded.
        /// </summary>
        public string UF { get => myUF; set { myUF = value; } }
        public decimal Percentual { get => myPercentual; set { myPercentual = value; } }
        public decimal Valor_Minimo { get => myValor_Minimo; set { myValor_Minimo = value; } }
        public clsTransportadora Transportadora
        {
            get
            {
                // An empty key means no carrier; a NULL column also ends up empty after loading,
                // so such regions return null without a query.
                if (myTransportadora == null && myCarr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the carrier gets its own connection from the
                        // connection string, which is closed once the carrier has loaded.
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;

                if (value != null)
                    myCarr_Fkey = myTransportadora.ID;
                else
                    myCarr_Fkey = string.Empty;
            }
        }
        public clsTransportadora Transportadora_Redespacho
        {
            get
            {
                // Same lazy load as Transportadora, driven by the separate redespacho key, so the
                // two carriers are cached and loaded on their own.
                if (myTransportadora_Redespacho == null && myRedespacho_Carr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora_Redespacho = new clsTransportadora(mySessao, myConexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
                    }
                    else
                    {
                        myTransportadora_Redespacho = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
                        myTransportadora_Redespacho.Conexao.Fechar();
                    }
                }
                return myTransportadora_Redespacho;
            }
            set
            {
                myTransportadora_Redespacho = value;

                if (value != null)
                    myRedespacho_Carr_Fkey = myTransportadora_Redespacho.ID;
                else
                    myRedespacho_Carr_Fkey = string.Empty;
            }
        }
        public clsCidade Cidade
        {
            get
            {
                // The city has no key here; it is found by name together with the region's UF, so
                // the UF is loaded first from myUF and assigned before the city's Carregar runs.
                if (myCidade == null && myCidad_Nome != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCidade = new clsCidade(mySessao, myConexao);
                        clsUF objUF = new clsUF(mySessao, myConexao);
                        objUF.Sigla = myUF;
                        objUF.Carregar();
                        myCidade.UF = objUF;
                        myCidade.Nome = myCidad_Nome;
                        myCidade.Carregar();
                    }
                    else
                    {
                        // This branch also builds on myConexao like the open branch, then calls
                        // Fechar on the city's connection after loading.
                        myCidade = new clsCidade(mySessao, myConexao);
                        clsUF objUF = new clsUF(mySessao, myConexao);
                        objUF.Sigla = myUF;
                        objUF.Carregar();
                        myCidade.UF = objUF;
                        myCidade.Nome = myCidad_Nome;
                        myCidade.Carregar();
                        myCidade.Conexao.Fechar();
                    }
                }
                return myCidade;
            }
            set
            {
                // Only the city name is copied; myUF is not updated from the assigned city, so UF
                // must be set separately to match.
                myCidade = value;
                if (value != null)
                    myCidad_Nome = myCidade.Nome;
                else
                    myCidad_Nome = string.Empty;
            }
        }

        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myUF = string.Empty;
        /// <summary>
        /// Empty string means no carrier; Salvar sends NULL for an empty or whitespace key.
        /// </summary>
        private string myCarr_Fkey = string.Empty;
        private string myRedespacho_Carr_Fkey = string.Empty;
        private string myCidad_Nome = string.Empty;

        #endregion

        #region Construtores

        public clsFrete_Regiao(clsSessao objSessao) : base(objSessao) { }
        public clsFrete_Regiao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFrete_Regiao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        #region Salvar

        public void Salvar()
        {
            //cria o comando
            Stored_Procedure cmd;
            if (string.IsNullOrWhiteSpace(myID))
            {
                cmd = new Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Inserir");
                cmd.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                cmd = new Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Atualizar");
                cmd.Adicionar_Parametro("@frtrg_id", SqlDbType.Int, myID);
            }

            //adiciona os parametros
            cmd.Adicionar_Parametro("@frtrg_nome", SqlDbType.VarChar, myNome);
            // A blank or whitespace city name is stored as NULL, so a region can cover a whole UF
            // without a city.
            if (!string.IsNullOrWhiteSpace(myCidad_Nome))
                cmd.Adicionar_Parametro("@frtrg_cidade", SqlDbType.VarChar, myCidad_Nome);
            else
                cmd.Adicionar_Parametro("@frtrg_cidade", SqlDbType.VarChar, System.DBNull.Value);
            cmd.Adicionar_Parametro("@frtrg_uf", SqlDbType.VarChar, myUF);
            cmd.Adicionar_Parametro("@frtrg_percentual", SqlDbType.Decimal, myPercentual);
            cmd.Adicionar_Parametro("@frtrg_valor_minimo", SqlDbType.Decimal, myValor_Minimo);
            if (!string.IsNullOrWhiteSpace(myCarr_Fkey))
                cmd.Adicionar_Parametro("@frtrg_carr_fkey", SqlDbType.Char, myCarr_Fkey);
            else
                cmd.Adicionar_Parametro("@frtrg_carr_fkey", SqlDbType.Char, System.DBNull.Value);
            if (!string.IsNullOrWhiteSpace(myRedespacho_Carr_Fkey))
                cmd.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", SqlDbType.Char, myRedespacho_Carr_Fkey);
            else
                cmd.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", SqlDbType.Char, System.DBNull.Value);

            //executa o comando
            try
            {
                // Errors from the procedure are rethrown after translation by Erros, and then the
                // key is not read.
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //insert - retorna a chave primaria gerada                
            if (string.IsNullOrWhiteSpace(myID))
            {
                // After an insert the generated key from @chave becomes ID, so a second Salvar
                // call updates this record instead of inserting again; an update leaves ID and the
                // loaded flag unchanged.
                myID = cmd.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion

        #region Carregar

        //retorna por ID        
        public bool Carregar()
        {
            //VALIDA
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //carrega
            CALTARIX.Stored_Procedure cmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Carregar_ID");
            // ID is passed as an Int parameter, so it must be numeric text; a blank ID throws
            // before any query runs.
            cmd.Adicionar_Parametro("@frtrg_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With no matching row the fields are left as they were and false is returned.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(cmd.Retorno_DataSet);

            //limpa memória
            bool bRetorno = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return bRetorno;
        }

        #endregion

        #region _Carregar_Campos

        //seta os dados do datarow no objeto
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Reads only row 0; the percentage and minimum value columns must not be NULL, since
            // Convert.ToDecimal throws on DBNull.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["frtrg_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["frtrg_nome"].ToString();
            myUF = dsQry.Tables[0].Rows[0]["frtrg_uf"].ToString();
            // Cached city and carriers are cleared next to their keys so each getter loads again
            // for the values just read.
            myCidade = null;
            // A NULL city column becomes an empty string, so Cidade then returns null without a
            // query.
            myCidad_Nome = dsQry.Tables[0].Rows[0]["frtrg_cidade"].ToString();
            myPercentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["frtrg_percentual"]);
            myValor_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["frtrg_valor_minimo"]);
            myTransportadora = null;
            myCarr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_carr_fkey"].ToString();
            myTransportadora_Redespacho = null;
            myRedespacho_Carr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_redespacho_carr_fkey"].ToString();
        }

        #endregion

        #endregion
    }
}
