/*
 * Holds one entry of a material price table: a description, a measure, a weight kept both as a
 * decimal and as text, a section area, five Preco_kg_ values and an Insumo flag. Salvar inserts
 * when ID is blank and keeps the returned key, otherwise it updates. Carregar fills every field
 * from the first row for ID, and Excluir deletes by ID, all through
 * sp_Renriro_clsProd_Tipos_Materiais_Precos procedures on the connection held by ClasseBase. The
 * material line class loads an entry lazily through its Tipos_Materiais_Precos property.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento {
    public class clsProd_Tipos_Materiais_Precos : ClasseBase {
        #region Variaveis
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myMedida = string.Empty;
        /// <summary>
        /// The decimal and text forms of the weight are separate fields. Neither is derived from
        /// the other, and Salvar and Carregar move each one on its own.
        /// </summary>
        private decimal myPeso_kg_ou_mm = 0;
        private string myPeso_kg_ou_mm_varchar = string.Empty;
        private decimal myPreco_kg_bronze = 0;
        private decimal myArea_seccao_cm = 0;
        private decimal myPreco_kg_sae_1020 = 0;
        private decimal myPreco_kg_aluminio = 0;
        private decimal myPreco_kg_aisi_304 = 0;
        private decimal myPreco_kg_astm_a36 = 0;
        private bool myInsumo = false;
        #endregion

        #region Propriedade
        public string ID {
            get { return myID; }
            set { myID = value; }
        }

        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Medida {
            get { return myMedida; }
            set { myMedida = value; }
        }

        public decimal Peso_kg_ou_mm {
            get { return myPeso_kg_ou_mm; }
            set { myPeso_kg_ou_mm = value; }
        }

        public string Peso_kg_ou_mm_varchar {
            get { return myPeso_kg_ou_mm_varchar; }
            set { myPeso_kg_ou_mm_varchar = value; }
        }

        public decimal Area_seccao_cm {
            get { return myArea_seccao_cm; }
            set { myArea_seccao_cm = value; }
        }

        public decimal Preco_kg_sae_1020 {
            get { return myPreco_kg_sae_1020; }
            set { myPreco_kg_sae_1020 = value; }
        }

        public decimal Preco_kg_aluminio {
            get { return myPreco_kg_aluminio; }
            set { myPreco_kg_aluminio = value; }
        }

        public decimal Preco_kg_aisi_304 {
            get { return myPreco_kg_aisi_304; }
            set { myPreco_kg_aisi_304 = value; }
        }

        public decimal Preco_kg_astm_a36 {
            get { return myPreco_kg_astm_a36; }
            set { myPreco_kg_astm_a36 = value; }
        }

        public bool Insumo {
            get { return myInsumo; }
            set { myInsumo = value; }
        }

        public decimal Preco_kg_bronze {
            get { return myPreco_kg_bronze; }
            set { myPreco_kg_bronze = value; }
        }

        #endregion

        #region Construtores
        /// <summary>
        /// The constructors hand the session to ClasseBase together with nothing, a connection
        /// string or an existing connection. The material line getter uses the connection form when
        /// its own connection is open and the string form otherwise.
        /// </summary>
        public clsProd_Tipos_Materiais_Precos(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao) { }

        public clsProd_Tipos_Materiais_Precos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsProd_Tipos_Materiais_Precos(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        public void Salvar() {

            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(this.ID)) {
                objSP = new Stored_Procedure("sp_Renriro_clsProd_Tipos_Materiais_Precos_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            } else {
                objSP = new Stored_Procedure("sp_Renriro_clsProd_Tipos_Materiais_Precos_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            }

            // Every value field is sent on both paths; the insert call sends no ID.
            objSP.Adicionar_Parametro("@mfpmp_descricao", SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@mfpmp_medida", SqlDbType.VarChar, myMedida, false);
            objSP.Adicionar_Parametro("@mfpmp_peso_kg_ou_mm", SqlDbType.Decimal, myPeso_kg_ou_mm, false);
            objSP.Adicionar_Parametro("@mfpmp_peso_kg_ou_mm_varchar", SqlDbType.VarChar, myPeso_kg_ou_mm_varchar, false);
            objSP.Adicionar_Parametro("@mfpmp_area_seccao_cm", SqlDbType.Decimal, myArea_seccao_cm, false);
            objSP.Adicionar_Parametro("@mfpmp_preco_kg_sae_1020", SqlDbType.Decimal, myPreco_kg_sae_1020, false);
            objSP.Adicionar_Parametro("@mfpmp_preco_kg_aluminio", SqlDbType.Decimal, myPreco_kg_aluminio, false);
            objSP.Adicionar_Parametro("@mfpmp_preco_kg_bronze", SqlDbType.Decimal, myPreco_kg_bronze, false);
            objSP.Adicionar_Parametro("@mfpmp_preco_kg_aisi_304", SqlDbType.Decimal, myPreco_kg_aisi_304, false);
            objSP.Adicionar_Parametro("@mfpmp_preco_kg_astm_a36", SqlDbType.Decimal, myPreco_kg_astm_a36, false);
            // The flag goes out as 1 for true and 0 for false.
            objSP.Adicionar_Parametro("@mfpmp_insumo", SqlDbType.Bit, Convert.ToInt32(Insumo), false);

            // A failure throws the exception Erros.Traduzir_Erro returns and leaves ID unchanged.
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            // ID is still blank here only after an insert. A return of 15 sets ID to "15" and sets
            // myCarregado, so the next Salvar updates.
            if (string.IsNullOrWhiteSpace(this.ID)) {
                myID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs a non-blank ID, which this load procedure takes as an Int parameter. Returns
        /// whether the first table has a row; with none, the fields keep their values. The DataSet
        /// is disposed before returning.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(this.myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Renriro_clsProd_Tipos_Materiais_Precos_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            bool rValor;

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.iDataSet);
            } catch (System.Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            rValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return rValor;
        }

        /// <summary>
        /// Reads row 0 only. Text columns become empty strings when null. Each decimal is parsed
        /// from the column text, so a null there throws FormatException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            this.myID= dsQry.Tables[0].Rows[0]["mfpmp_id"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["mfpmp_descricao"].ToString();
            this.myMedida = dsQry.Tables[0].Rows[0]["mfpmp_medida"].ToString();
            this.myPeso_kg_ou_mm = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_peso_kg_ou_mm"].ToString());
            this.myPeso_kg_ou_mm_varchar = dsQry.Tables[0].Rows[0]["mfpmp_peso_kg_ou_mm_varchar"].ToString(); 
            this.myArea_seccao_cm = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_area_seccao_cm"].ToString());
            this.myPreco_kg_sae_1020 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_preco_kg_sae_1020"].ToString());
            this.myPreco_kg_aluminio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_preco_kg_aluminio"].ToString());
            this.myPreco_kg_bronze= Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_preco_kg_bronze"].ToString());
            this.myPreco_kg_aisi_304 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_preco_kg_aisi_304"].ToString());
            this.myPreco_kg_astm_a36 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfpmp_preco_kg_astm_a36"].ToString());
            // The flag is parsed from the column text, so the text must read True or False, in any
            // case, or Convert.ToBoolean throws FormatException.
            this.myInsumo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["mfpmp_insumo"].ToString());

            this.myCarregado = true;
        }

        /// <summary>
        /// Throws the translated CampoNaoPreenchido_Exception for "ID" when ID is blank. The fields
        /// are left as they are after the delete, so a later Salvar takes the update path.
        /// </summary>
        public void Excluir() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Renriro_clsProd_Tipos_Materiais_Precos_Excluir");
            objSP.Adicionar_Parametro("@mfpmp_id", SqlDbType.Int, myID, false);

            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }
        }
    }
}
