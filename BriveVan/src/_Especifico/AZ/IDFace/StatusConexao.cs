// Written from its callers (frmIDFace): the states of the link to the face-reader service that the
// status bar shows; only Conectado counts as connected.
namespace BriveVan._Especifico.AZ.IDFace
{
    public enum StatusConexao
    {
        Desconectado,
        Conectando,
        Conectado,
        Erro
    }
}
