/*
 * Declares the delegate for exam events, which passes the sender and an ExamEventArgs to each
 * handler.
 */
namespace IXSANIX.Core.UI
{
  using System.Windows.Forms;

  using IXSANIX.Core.AccessData;
  using IXSANIX.Core.AccessFile;
  using IXSANIX.Core.CommonSettings;
  using IXSANIX.Core.Data;
  using IXSANIX.Core.ElectronicSignature;

  using IXSANIX.Server.ExerciseECG;

  using Braletia.ECG.Extract;

  public delegate void ExamEventHandler(object source, ExamEventArgs args);//弹出相关委托
}
