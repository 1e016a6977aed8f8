/*
 * Actions for ActionMode. None is the zero value, which the constructor leaves unchanged.
 */
namespace brameLin.watchdog.Core
{
  public enum EActionType
  {
    None,
    Shutdown,
    Custom,
  }
}
