/*
 * Keeps message statistics per message type, with one MessageSummary per EMessageType created up
 * front by the constructor. AddMessage and AddBlockIndex route each input to the summary for its
 * type, and create a summary only for a type missing from the map. GetTotals folds the non-empty
 * summaries into one DateEntries. The daily and monthly averages divide a summary's chart-map
 * entry count by the number of calendar days or months its keys span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BramelinDrv.CHDU;

public sealed class MessageStatistics 
{

    /// <summary>
    /// Lower and upper date bounds; null means unset, and SetDateRange sets each one at most once.
    /// </summary>
    private DateTime? mPastMinDateTime;
    private DateTime? mFutureMaxDateTime;

    /// <summary>
    /// Filled for every enum value in the constructor, so an entry is added later only for a value
    /// outside the enum.
    /// </summary>
    private IDictionary<EMessageType, MessageSummary> mStatistics;

    public MessageStatistics()
    {
        this.mStatistics = new Dictionary<EMessageType, MessageSummary>();
        foreach (EMessageType messType in Enum.GetValues(typeof(EMessageType)))
        {
            this.mStatistics.Add(messType, new MessageSummary(messType));
        }
    }

    /// <summary>
    /// Returns true only when every summary is empty; the first non-empty summary ends the loop
    /// with false. With nothing added yet, the result is true.
    /// </summary>
    public bool AllTypesReceived()
    {
        bool isempty = true;
        foreach (EMessageType type in this.mStatistics.Keys)
        {
            if (this.mStatistics[type].IsEmpty() == false)
            {
                isempty = false;
                break;
            }
        }
        return isempty;

    }

    /// <summary>
    /// Returns the map itself, so a caller that changes it changes these statistics.
    /// </summary>
    internal IDictionary<EMessageType, MessageSummary> MessageStats()
    {
        return this.mStatistics;
    }

    /// <summary>
    /// An unset lower bound reads as DateTime.MinValue and an unset upper bound as
    /// DateTime.MaxValue, so callers compare without null checks.
    /// </summary>
    internal DateTime GetMinDate()
    {
        if (this.mPastMinDateTime == null)
            return DateTime.MinValue;
        else
            return this.mPastMinDateTime.Value;
        
    }

    internal DateTime GetMaxDate()
    {
        if (this.mFutureMaxDateTime == null)
            return DateTime.MaxValue;
        else
            return this.mFutureMaxDateTime.Value;
        
    }

    /// <summary>
    /// A bound is taken only while it is still unset and only from a non-null argument; a later
    /// call cannot move a bound that is already set.
    /// </summary>
    internal void SetDateRange(DateTime? pastMinDateTime, DateTime? futureMaxDateTime)
    {
        if ((this.mPastMinDateTime == null) && (pastMinDateTime != null))
        {
            this.mPastMinDateTime = pastMinDateTime;
        }
        if ((this.mFutureMaxDateTime == null) && (futureMaxDateTime != null))
        {
            this.mFutureMaxDateTime = futureMaxDateTime;
        }
    }

    /// <summary>
    /// Files the message under the type of its block index; a null message throws
    /// NullReferenceException.
    /// </summary>
    public void AddMessage(BlockRecord voMessage)
    {
        MessageSummary serv = null;

        if (!this.mStatistics.ContainsKey(voMessage.GetBlockIndex().MessageType))
        {
            serv = new MessageSummary(voMessage.GetBlockIndex().MessageType);
            this.mStatistics.Add(voMessage.GetBlockIndex().MessageType, serv);
        }
        else
        {
            serv = this.mStatistics[voMessage.GetBlockIndex().MessageType];
        }
        
        serv.AddReceipt(voMessage);
    }

    /// <summary>
    /// Same routing as AddMessage, but the summary records a block index instead of a receipt.
    /// </summary>
    public void AddBlockIndex(ChduBlockIndex blockIndex)
    {
        MessageSummary serv = null;

        if (!this.mStatistics.ContainsKey(blockIndex.MessageType))
        {
            serv = new MessageSummary(blockIndex.MessageType);
            this.mStatistics.Add(blockIndex.MessageType, serv);
        }
        else
        {
            serv = this.mStatistics[blockIndex.MessageType];
        }

        serv.AddBlockIndex(blockIndex);
    }

    /// <summary>
    /// The count and total arguments are the running sum plus this summary's value. The min/max
    /// dates and block indexes are passed to the addTo overloads when the combined value is still
    /// unset (DateTime.MinValue or -1) or this summary goes past it. With no non-empty summary, the
    /// fresh DateEntries is returned as is.
    /// </summary>
    internal DateEntries GetTotals()
    {
        DateEntries all = new DateEntries();
        foreach (EMessageType type in this.MessageStats().Keys)
        {
            if (this.MessageStats()[type].IsEmpty() == false)
            {
                all.addToCount(all.getCount() + this.MessageStats()[type].getCount());
                all.addToTotal(all.getTotal() + this.MessageStats()[type].getTotal());
                if ((all.getMinDateTime() == DateTime.MinValue) || (all.getMinDateTime() > this.MessageStats()[type].getMinDateTime()))
                    all.addToTotal(this.MessageStats()[type].getMinDateTime());

                if ((all.getMaxDateTime() == DateTime.MinValue) || (all.getMaxDateTime() < this.MessageStats()[type].getMaxDateTime()))
                    all.addToCount(this.MessageStats()[type].getMaxDateTime());

                if ((all.getMinBlockIndex() == -1) || (all.getMinBlockIndex() > this.MessageStats()[type].getMinBlockIndex()))
                    all.addToTotal(this.MessageStats()[type].getMinBlockIndex());

                if ((all.getMaxBlockIndex() == -1) || (all.getMaxBlockIndex() < this.MessageStats()[type].getMaxBlockIndex()))
                    all.addToCount(this.MessageStats()[type].getMaxBlockIndex());

            }
        }
        return all;
    }

    public double GetDailyAverage(EMessageType messType)
    {
        return this.getAverageCountInDates(messType, null);
    }

    public double GetDailyAverageByReceipt(EMessageType messType, EReceiptType eetMessType)
    {
        return this.getAverageCountInDates(messType, eetMessType);
    }

    /// <summary>
    /// Uses the per-receipt entries when a receipt type is given and present, otherwise the
    /// whole-type summary. Days are counted by adding one each time a key's calendar date differs
    /// from the key before it. For example, keys 1 Mar 10:00, 1 Mar 15:00 and 2 Mar 09:00 give 2
    /// days and 3 entries, so the result is 1.5. An unknown type or a null or empty map gives 0.
    /// </summary>
    private double getAverageCountInDates(EMessageType messType, EReceiptType? eetMessType)
    {
        MessageSummary serv;
        if (this.MessageStats().TryGetValue(messType, out serv))
        {
            DateEntries stat = serv;
            if (eetMessType != null)
            {
                DateEntries statEet;
                if (serv.GetReceiptsByType().TryGetValue(eetMessType.Value, out statEet))
                {
                    stat = statEet;
                }
            }
            
            if (stat.getChartMapCount() != null)
            {
                int currentDay = 0;
                int currentMonth = 0;
                int currentYear = 0;

                if (stat.getChartMapCount().Keys.Count > 0)
                {
                    DateTime dt = stat.getChartMapCount().Keys.ElementAt(0);
                    currentDay = dt.Day;
                    currentMonth = dt.Month;
                    currentYear = dt.Year;
                }

                // Starts at 1 because the first key's date was loaded above; an empty map stays at
                // 0, which the guard on the division turns into a result of 0.
                double pocetDni = (stat.getChartMapCount().Keys.Count > 0) ? 1 : 0;
                for (int i = 0; i < stat.getChartMapCount().Keys.Count; i++)
                {
                    DateTime dateMess = stat.getChartMapCount().Keys.ElementAt(i);
                    if (dateMess.Day != currentDay || dateMess.Month != currentMonth || dateMess.Year != currentYear)
                    {
                        currentDay = dateMess.Day;
                        currentMonth = dateMess.Month;
                        currentYear = dateMess.Year;
                        pocetDni += 1;
                    }

                }

                return (pocetDni > 0) ? (stat.getChartMapCount().Count / pocetDni) : 0;
            }
        }

        return 0;
    }

    public double GetMonthlyAverage(EMessageType messType)
    {
        return this.getAverageCountInMonths(messType, null);
    }

    public double GetMonthlyAverageByReceipt(EMessageType messType, EReceiptType eetMessType)
    {
        return this.getAverageCountInMonths(messType, eetMessType);
    }

    /// <summary>
    /// Same selection and counting as the daily version but compares only month and year: keys in
    /// Jan, Jan, Feb and Apr give 3 months and 4 entries, about 1.33.
    /// </summary>
    private double getAverageCountInMonths(EMessageType messType, EReceiptType? eetMessType)
    {
        MessageSummary serv;
        if (this.MessageStats().TryGetValue(messType, out serv))
        {
            DateEntries stat = serv;
            if (eetMessType != null)
            {
                DateEntries statEet;
                if (serv.GetReceiptsByType().TryGetValue(eetMessType.Value, out statEet))
                {
                    stat = statEet;
                }
            }

            if (stat.getChartMapCount() != null)
            {
                int currentMonth = 0;
                int currentYear = 0;

                if (stat.getChartMapCount().Keys.Count > 0)
                {
                    DateTime dt = stat.getChartMapCount().Keys.ElementAt(0);
                    currentMonth = dt.Month;
                    currentYear = dt.Year;
                }

                double pocetMesiaca = (stat.getChartMapCount().Keys.Count > 0) ? 1: 0;
                for (int i = 0; i < stat.getChartMapCount().Keys.Count; i++)
                {
                    DateTime dateMess = stat.getChartMapCount().Keys.ElementAt(i);
                    if (dateMess.Month != currentMonth || dateMess.Year != currentYear)
                    {
                        currentMonth = dateMess.Month;
                        currentYear = dateMess.Year;
                        pocetMesiaca += 1;
                    }

                }

                return (pocetMesiaca > 0) ? (stat.getChartMapCount().Count / pocetMesiaca): 0;
            }
        }

        return 0;
    }

}
