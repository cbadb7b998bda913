/*
 * Single entry point that rate-limits and dispatches a manifest check for a branch and document
 * type. Verificar compares the next allowed query time with the database server clock and does
 * nothing until that time is reached. Otherwise it runs the NF-e, CT-e or NFS-e checker, logging
 * any failure before rethrowing it.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using CALTARIX;
using CALTARIX.Exceptions.DFe;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_Verificacao
    {
        private clsSessao mySessao;
        private ConexaoSqlClient myConexao;

        public Manifesto_Documentos_Verificacao(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        // Devolve dtProxima_Consulta para o cliente. true = consulta realizada agora; false = ainda não deu o tempo
        // mínimo, nada foi feito.
        public bool Verificar(clsFilial objFilial, eTipo_Documento eTipo, out DateTime dtProxima_Consulta)
        {
            // The allowed time is always returned through the out parameter, whether or not a
            // query runs.
            dtProxima_Consulta = new clsManifesto_Documentos(mySessao, myConexao).Buscar_Proxima_Consulta_Permitida(objFilial, eTipo);

            // Compared with the server clock, so the local machine's clock plays no part.
            if (dtProxima_Consulta > myConexao.Pegar_Data_Servidor())
            {
                return false;
            }

            try
            {
                switch (eTipo)
                {
                    case eTipo_Documento.NFe:
                        new Manifesto_Documentos_NFe(mySessao, myConexao).Verificar(objFilial);
                        break;

                    case eTipo_Documento.CTe:
                        new Manifesto_Documentos_CTe(mySessao, myConexao).Verificar(objFilial);
                        break;

                    case eTipo_Documento.NFSe:
                        new Manifesto_Documentos_NFSe(mySessao, myConexao).Verificar(objFilial);
                        break;

                    default:
                        // Unknown types throw inside the try block, so they are logged like any
                        // other failure.
                        throw new ArgumentOutOfRangeException(nameof(eTipo));
                }
            }
            catch (Exception ex)
            {
                // The no-documents rejection is not logged but is still rethrown; any failure
                // while writing the log is swallowed so the original error still reaches the
                // caller.
                if (!(ex is RejeicaoNenhumDocumentoLocalizado_Exception))
                {
                    try
                    {
                        // Grava qualquer erro que tenha ocorrido na tabela de log
                        new clsManifesto_Documentos_Log(mySessao, myConexao).Registrar(objFilial.ID, eTipo, "VERIFICAR", ex, null);
                    }
                    catch
                    {
                        // Não deixa a gravação do log atrapalhar o lançamento do erro para quem chamou.
                    }
                }

                // A bare throw keeps the original exception and its stack trace.
                throw;
            }

            return true;
        }
    }
}
