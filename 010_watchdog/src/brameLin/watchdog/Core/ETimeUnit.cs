/*
 * Units that go with the numeric timeout and repeat settings.
 */
namespace brameLin.watchdog.Core
{
  public enum ETimeUnit
  {
    Second,
    Minute,
    Hour,
    Day,
  }
}
