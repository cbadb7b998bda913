/*
 * Holds the device connection settings, whose BaseUrl feeds both HTTP clients of
 * clsIDFace_Service, plus a dashboard class that only creates its component container.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveVan.Estoque.Requisicao_Consumo
{
	// SERVIÇO iDFace – v6.0.0
	// API HTTP: /login.fcgi, /load_objects.fcgi (access_logs, users, user_groups),
	//           /remote_enroll.fcgi
	//
	// Tratamento de 401 (session expired) no polling.
	
	public class clsIDFace_Settings
	{
		public string Host     { get; set; }
		public int    Port     { get; set; } = 80;
		public string Username { get; set; }
		public string Password { get; set; }
		public double? DeviceUtcOffsetHours { get; set; }
		
		public string BaseUrl
		{
			get
			{
				return Port == 80
					? $"http://{Host}"
					: $"http://{Host}:{Port}";
			}
		}
	}

public class dashRequisicao_Consumo_Resumo : DevExpress.DashboardCommon.Dashboard
{
    private System.ComponentModel.IContainer components;

    public dashRequisicao_Consumo_Resumo()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
}
