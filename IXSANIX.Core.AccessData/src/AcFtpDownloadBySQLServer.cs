using IXSANIX.Core.AccessData.WsFtpDownloadHost;
namespace IXSANIX.Core.AccessData
{
}
