/*
 * Holds one CHDU record in private fields, each read and written through an overloaded pair of
 * methods: the no-argument form returns the field and the one-argument form replaces it. No method
 * checks or converts its value, so callers fill the record and read back exactly what they stored.
 */
using System;

internal sealed class ChduRecord
{
    /// <summary>
    /// Apart from the seventh text, every field keeps its type default until set: strings and
    /// messages null, numbers zero, the flag false and the timestamp DateTime.MinValue.
    /// </summary>
    private string mFirstText;
    private string mSecondText;
    private string mThirdText;
    private long mFirstNumber;
    private string mFourthText;
    private string mFifthText;
    private long mSecondNumber;
    private string mSixthText;
    private bool mFlag;
    private int mCount;
    private DateTime mTimestamp;
    private BramelinDrv.CHDU.ChduMessage mPrimaryMessage;
    private string mSeventhText;
    private BramelinDrv.CHDU.ChduMessage mSecondaryMessage;
    private BramelinDrv.CHDU.ChduMessage mTertiaryMessage;

    /// <summary>
    /// Only the seventh text gets a starting value, so it reads as an empty string rather than null
    /// before any setter call.
    /// </summary>
    internal ChduRecord ()
    {
        this.SeventhText2 (string.Empty);
    }

    public string FirstText2 ()
    {
        return mFirstText;
    }

    public void FirstText2 (string value)
    {
        mFirstText = value;
    }

    public string SecondText2 ()
    {
        return mSecondText;
    }

    public void SecondText2 (string value)
    {
        mSecondText = value;
    }

    public string ThirdText2 ()
    {
        return mThirdText;
    }

    public void ThirdText2 (string value)
    {
        mThirdText = value;
    }

    public long FirstNumber2 ()
    {
        return mFirstNumber;
    }

    public void FirstNumber2 (long value)
    {
        mFirstNumber = value;
    }

    public string FourthText2 ()
    {
        return mFourthText;
    }

    public void FourthText2 (string value)
    {
        mFourthText = value;
    }

    public string FifthText2 ()
    {
        return mFifthText;
    }

    public void FifthText2 (string value)
    {
        mFifthText = value;
    }

    public long SecondNumber2 ()
    {
        return mSecondNumber;
    }

    public void SecondNumber2 (long value)
    {
        mSecondNumber = value;
    }

    public string SixthText2 ()
    {
        return mSixthText;
    }

    public void SixthText2 (string value)
    {
        mSixthText = value;
    }

    public bool Flag2 ()
    {
        return mFlag;
    }

    public void Flag2 (bool value)
    {
        mFlag = value;
    }

    public int Count2 ()
    {
        return mCount;
    }

    public void Count2 (int value)
    {
        mCount = value;
    }

    public DateTime Timestamp2 ()
    {
        return mTimestamp;
    }

    public void Timestamp2 (DateTime value)
    {
        mTimestamp = value;
    }

    public BramelinDrv.CHDU.ChduMessage PrimaryMessage2 ()
    {
        return mPrimaryMessage;
    }

    public void PrimaryMessage2 (BramelinDrv.CHDU.ChduMessage value)
    {
        mPrimaryMessage = value;
    }

    public string SeventhText2 ()
    {
        return mSeventhText;
    }

    public void SeventhText2 (string value)
    {
        mSeventhText = value;
    }

    public BramelinDrv.CHDU.ChduMessage SecondaryMessage2 ()
    {
        return mSecondaryMessage;
    }

    public void SecondaryMessage2 (BramelinDrv.CHDU.ChduMessage value)
    {
        mSecondaryMessage = value;
    }

    public BramelinDrv.CHDU.ChduMessage TertiaryMessage2 ()
    {
        return mTertiaryMessage;
    }

    public void TertiaryMessage2 (BramelinDrv.CHDU.ChduMessage value)
    {
        mTertiaryMessage = value;
    }

    /// <summary>
    /// Always returns true whatever the fields hold, so passing this check says nothing about the
    /// record's contents.
    /// </summary>
    public bool IsValid ()
    {
        return true;
    }
}
