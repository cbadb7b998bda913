/*
 * Runs one manifest check for a branch and document type, honouring a per-branch waiting time.
 * Verificar compares the next allowed query time with the server clock and dispatches to the NF-e,
 * CT-e or NFS-e checker. It logs any failure except the no-documents rejection, and rethrows every
 * failure to the caller.
 */
using System;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_Verificacao
    {
        #region Variáveis

        private readonly Objetos.clsSessao mySessao;
        private readonly CALTARIX.ConexaoSqlClient myConexao;

        #endregion

        #region Construtores

        public Manifesto_Documentos_Verificacao(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }

        #endregion

        #region Métodos

        //Retorno = False quando a marca de carência por filial ainda não venceu (verificação pulada propositalmente)
        public bool Verificar(Objetos.clsFilial objFilial, eTipo_Documento eTipo, out DateTime dtProxima_Consulta)
        {
            // Returned through the out parameter on both paths, so the caller can report when the
            // next check may run.
            dtProxima_Consulta = new Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos(this.mySessao, this.myConexao).Buscar_Proxima_Consulta_Permitida(objFilial, eTipo);
            // Compared with server time, not the local clock; when the two times are equal, the
            // check runs.
            if (dtProxima_Consulta > this.myConexao.Pegar_Data_Servidor()) return false;

            try
            {
                switch (eTipo)
                {
                    case eTipo_Documento.NFe: new Manifesto_Documentos_NFe(this.mySessao, this.myConexao).Verificar(objFilial); break;
                    case eTipo_Documento.CTe: new Manifesto_Documentos_CTe(this.mySessao, this.myConexao).Verificar(objFilial); break;
                    case eTipo_Documento.NFS_e: new Manifesto_Documentos_NFSe(this.mySessao, this.myConexao).Verificar(objFilial); break;
                    // Thrown inside the try, so an unknown type is also logged before being
                    // rethrown.
                    default: throw new ArgumentOutOfRangeException(nameof(eTipo));
                }
            }
            catch (Exception excFalha)
            {
                //"nenhum documento localizado" não é falha: não é registrado no log
                if (excFalha is CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception) throw;

                try
                {
                    new Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos_Log(this.mySessao, this.myConexao).Registrar(objFilial.ID, eTipo, "VERIFICAR", excFalha);
                }
                catch
                {
                    //Log é apoio: não pode esconder a falha original
                }

                // Rethrows with the original stack trace, so callers see the checker's failure
                // rather than the log's.
                throw;
            }

            // Reached only when the checker finished without throwing.
            return true;
        }

        #endregion
    }
}
