/*
 * Keeps one named, coloured record with an integer ID and links it to users and to other records
 * of the same type through stored procedures. Carregar, Salvar and Excluir follow one pattern: a
 * blank ID means insert, the insert returns the new key, and a load copies the first row. The
 * colour is saved both as an ARGB integer, which Carregar reads back, and as a Win32 value. The
 * four link methods send ID "0" as NULL instead of a number.
 */
using System;
using System.Data;
using System.Drawing;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan
{
    namespace Objetos
    {
        
        public class clsPosicao_Item_Pedido_Venda: ClasseBase
        {
            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            /// <summary>
            /// White until a load or a caller sets it; Salvar writes it through both colour
            /// parameters.
            /// </summary>
            public Color Cor { get; set; } = System.Drawing.Color.White;
            
            public clsPosicao_Item_Pedido_Venda(clsSessao objSessao): base(objSessao) { }

            public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao) { }

            public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao) { }


            public bool Carregar()
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_ID");
                objSP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }

                // With no matching row, the properties are left untouched and false is returned.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(objSP.Retorno_DataSet);
                }

                bool eRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
                objSP.Retorno_DataSet.Dispose();
                objSP = null;

                return eRetorno;
            }

            private void _Carregar_Campos(DataSet dsQry)
            {
                myCarregado = true;

                ID = dsQry.Tables[0].Rows[0]["selip_id"].ToString();
                Nome = dsQry.Tables[0].Rows[0]["selip_nome"].ToString();
                // The ARGB integer is parsed back through its text. FromArgb takes alpha from the
                // top byte, so -1 gives opaque white and 0 gives fully transparent black. A NULL
                // column becomes "" and makes Convert.ToInt32 throw FormatException.
                Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["selip_cor_argb"].ToString()));
            }

            public void Salvar()
            {
                Stored_Procedure objSP;

                if (string.IsNullOrWhiteSpace(ID))
                {
                    objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Inserir");
                    objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                }
                else
                {
                    objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Atualizar");
                    objSP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);
                }

                objSP.Adicionar_Parametro("@selip_nome", SqlDbType.Char, Nome, false);
                // ToArgb keeps alpha, while ToWin32 drops it and orders the bytes 0x00BBGGRR.
                // Opaque red, for example, is sent as -65536 here and as 255 below.
                objSP.Adicionar_Parametro("@selip_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
                objSP.Adicionar_Parametro("@selip_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }

                // Only an insert reads @chave back into ID; a failed call has already thrown
                // before this point.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }
            }

            /// <summary>
            /// Only the database row is removed; ID, Nome and Cor keep their values.
            /// </summary>
            public void Excluir()
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir");
                objSP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);
                
                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }
            }

            /// <summary>
            /// Links the given user to this record. Unlike the load, save and delete methods, this
            /// one checks no ID and does not pass exceptions through Erros.Traduzir_Erro.
            /// </summary>
            public void Conceder_Acesso(clsUsuario objUsuario)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Conceder_Acesso_Usuario");
                // Only the exact text "0" is mapped to NULL. A blank ID falls into the else branch
                // and is sent as is.
                if (ID == "0")
                {
                    objSP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID, false);
                }
                
                objSP.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);

                myConexao.Executar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// Removes the link made by Conceder_Acesso, using the same key mapping.
            /// </summary>
            public void Excluir_Acesso(clsUsuario objUsuario)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Acesso_Usuario");
                if (ID == "0")
                {
                    objSP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID, false);
                }

                objSP.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
                
                myConexao.Executar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// Links this record as origin to the given one as destination. Only the origin gets
            /// the "0"-to-NULL mapping; the destination ID is always sent as is.
            /// </summary>
            public void Configurar_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Configurar_Destino");
                if (ID == "0")
                {
                    objSP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID, false);
                }

                objSP.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID, false);
                
                myConexao.Executar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// Removes a link made by Configurar_Destino, using the same key mapping.
            /// </summary>
            public void Excluir_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Destino");
                if (ID == "0")
                {
                    objSP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID, false);
                }

                objSP.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID, false);
                
                myConexao.Executar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// Returns the procedure's DataSet without disposing it, so the caller owns it and must
            /// dispose it.
            /// </summary>
            public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_Todos");
                objConexao.Carregar_Stored_Procedure(objSP);

                return objSP.Retorno_DataSet;
            }
        }
    }
}
