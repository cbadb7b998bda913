using CALTARIX;
using CALTARIX.IO;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CaltaTo
{
    public class GETATTACH : ClasseBaseConexao
    {
        #region | Propriedades |
        public int Qtde_Anexos_Lidos { get; private set; } = 0;
        public int Qtde_Copiados { get; private set; } = 0;
        public int Qtde_Ja_Existentes { get; private set; } = 0;
        public int Qtde_Ignorados { get; private set; } = 0;
        public int Qtde_Erros { get; private set; } = 0;
        public List<String> Erros { get; private set; } = new List<String>();
        #endregion

        #region | Enumerações |
        enum eResultado_XML { Copiado, Ja_Existente, Ignorado }
        #endregion

        #region | Construtores |

        /// <summary>
        /// Inicializa uma nova instância da classe; utilizada cópia global.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        public GETATTACH(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe; utilizar uma nova string de conexão.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="sString_Conexao">String de conexão alternativa.</param>
        public GETATTACH(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe; utilizar uma nova conexão.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="objConexao">Conexão alternativa.</param>
        public GETATTACH(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region | Métodos públicos |

        /// <summary>
        /// Processar anexo de XML de NFe.
        /// </summary>
        public Exception Processar(clsEmail_Conta objEmail_Conta, string sCaminho_Local, int iQtde_Anexos = 999999999)
        {
            Qtde_Anexos_Lidos = 0;
            Qtde_Copiados = 0;
            Qtde_Ja_Existentes = 0;
            Qtde_Ignorados = 0;
            Qtde_Erros = 0;
            Erros = new List<String>();

            String sCaminhoTemporario = Path.Combine(Path.GetTempPath(), "CaltaTo", Guid.NewGuid().ToString("N")) + @"\";
            ConexaoSqlClient objConexaoRepositorio = null;
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsGETATTACH_Processar");
                objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, objEmail_Conta.ID);
                objSP.Adicionar_Parametro("@TOP_N", SqlDbType.Int, iQtde_Anexos);
                myConexao.Carregar_Stored_Procedure(objSP);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    Directory.CreateDirectory(sCaminhoTemporario);
                    objConexaoRepositorio = Repositorio.Pegar_Conexao_Por_ID(myConexao, objEmail_Conta.Repositorio_Anexos_ID);
                    foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        Qtde_Anexos_Lidos++;
                        string sArquivo = item["emanx_arquivo_nome"].ToString() + item["emanx_arquivo_extensao"].ToString();
                        try
                        {
                            if (!Caminho_Dentro_Da_Pasta(sCaminhoTemporario, sCaminhoTemporario + sArquivo)) throw new InvalidDataException("Nome de arquivo inválido.");
                            if (File.Exists(sCaminhoTemporario + sArquivo)) File.Delete(sCaminhoTemporario + sArquivo);
                            eResultado_XML eResultado = eResultado_XML.Ignorado;
                            Exception ex = Repositorio.Download_Arquivo(objConexaoRepositorio, item["emanx_caminho"].ToString(), sArquivo, sCaminhoTemporario);
                            if (ex == null) ex = Processar_XML(sCaminhoTemporario + sArquivo, sCaminho_Local, out eResultado);
                            if (ex != null) Registrar_Erro_Anexo(item, sArquivo, ex);
                            else if (eResultado == eResultado_XML.Copiado) Qtde_Copiados++;
                            else if (eResultado == eResultado_XML.Ja_Existente) Qtde_Ja_Existentes++;
                            else Qtde_Ignorados++;
                        }
                        catch (Exception ex)
                        {
                            Registrar_Erro_Anexo(item, sArquivo, ex);
                        }
                    }
                }
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
            finally
            {
                if (objConexaoRepositorio != null && objConexaoRepositorio.Estado_Conexao == ConnectionState.Open) objConexaoRepositorio.Fechar();
                Apagar_Pasta_Temporaria(sCaminhoTemporario);
            }
        }
        #endregion


        #region | Métodos privados |
        /// <summary>
        /// Registra um erro ao processar um anexo, incluindo o caminho do anexo na lista de erros.
        /// </summary>
        /// <param name="item">Linha do DataSet que representa o anexo.</param>
        /// <param name="sArquivo">Nome do arquivo do anexo.</param>
        /// <param name="ex">Exceção capturada durante o processamento.</param>
        private void Registrar_Erro_Anexo(DataRow item, string sArquivo, Exception ex)
        {
            Qtde_Erros++;
            Erros.Add(item["emanx_caminho"].ToString() + sArquivo + ": " + ex.Message);
        }

        /// <summary>
        /// Apaga a pasta temporária criada durante o processamento.
        /// Se a exclusão falhar, o caminho da pasta e a mensagem da exceção são incluídos na lista de erros.
        /// </summary>
        /// <param name="sPasta">Caminho completo da pasta temporária.</param>
        private void Apagar_Pasta_Temporaria(string sPasta)
        {
            try
            {
                if (Directory.Exists(sPasta)) Directory.Delete(sPasta, true);
            }
            catch (Exception ex)
            {
                Erros.Add("Não foi possível apagar a pasta temporária " + sPasta + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Processa arquivo XML.
        /// </summary>
        /// <param name="sArquivo_XML">Arquivo XML em processamento.</param>
        /// <param name="sCaminho_Local">Caminho local para salvar o XML.</param>
        /// <param name="eResultado">Resultado do processamento.</param>
        /// <returns></returns>
        private Exception Processar_XML(String sArquivo_XML, String sCaminho_Local, out eResultado_XML eResultado)
        {
            Exception ex = null;
            eResultado = eResultado_XML.Ignorado;
            try
            {
                string sConteudoXml = File.ReadAllText(sArquivo_XML);
                string sChaveNFe = Pegar_Dado(sConteudoXml, "Id=\"NFe", 44);
                if (!sChaveNFe.IsNullOrWhiteSpace())
                {
                    string sProtocolo = Pegar_Dado(sConteudoXml, "<nProt>", 15);
                    string sDataEmissao = Pegar_Dado(sConteudoXml, "<dhEmi>", 10);
                    if (!sProtocolo.IsNullOrWhiteSpace() && !sDataEmissao.IsNullOrWhiteSpace())
                    {
                        if (DateTime.TryParse(sDataEmissao, out DateTime dData))
                        {
                            try
                            {
                                String sPastaDestino = sCaminho_Local + dData.Year.ToString("0000") + @"\" + dData.Month.ToString("00") + @"\";
                                String sCaminhoCompletoLocal = sPastaDestino + sChaveNFe + "-nfe.xml";
                                if (Caminho_Dentro_Da_Pasta(sPastaDestino, sCaminhoCompletoLocal))
                                {
                                    Directory.CreateDirectory(sPastaDestino);
                                    if (!File.Exists(sCaminhoCompletoLocal))
                                    {
                                        File.Copy(sArquivo_XML, sCaminhoCompletoLocal, true);
                                        eResultado = eResultado_XML.Copiado;
                                    }
                                    else
                                    {
                                        eResultado = eResultado_XML.Ja_Existente;
                                    }
                                }
                            }
                            catch (Exception ex2)
                            {
                                ex = ex2;
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
            }
            return ex;
        }

        /// <summary>
        /// Verifica se o arquivo informado fica dentro da pasta informada.
        /// </summary>
        /// <param name="sPasta">Pasta base.</param>
        /// <param name="sArquivo">Caminho do arquivo.</param>
        /// <returns></returns>
        private static bool Caminho_Dentro_Da_Pasta(string sPasta, string sArquivo)
        {
            string sBase = Path.GetFullPath(sPasta);
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString())) sBase += Path.DirectorySeparatorChar;
            return Path.GetFullPath(sArquivo).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Pegar dado via TAG.
        /// </summary>
        /// <param name="sConteudo">Conteúdo a pesquisar.</param>
        /// <param name="sTAG">Tag para pesquisar.</param>
        /// <param name="iTamanho">Tamanho do conteúdo.</param>
        /// <returns></returns>
        private string Pegar_Dado(string sConteudo, string sTAG, int iTamanho)
        {
            String sArquivoGerado = string.Empty;
            try
            {
                int i = sConteudo.IndexOf(sTAG, StringComparison.InvariantCultureIgnoreCase);
                if (i != -1)
                {
                    sArquivoGerado = sConteudo.Substring(i + sTAG.Length, iTamanho);
                }
            }
            catch
            {
                sArquivoGerado = string.Empty;
            }
            return sArquivoGerado;
        }
        #endregion

    }
}
