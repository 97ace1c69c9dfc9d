/*
 * Parses sections of NCX text held in a StringCollection; each method receives the index range of
 * one section and splits its lines at '=' into key and value. parseJob writes into m_job, parseBar
 * creates a bar, adds it to m_job and makes it activeBar, and parseCut appends a cut to activeBar.
 * So m_job must be set before either runs, and a bar section must precede its cuts. Keys are
 * matched without regard to case, and job and bar values are unquoted by normalizeString before
 * they are stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text.RegularExpressions;
using NCXNet;

namespace NCXNet
{
    partial class NCXParser
    {
        NumberFormatInfo provider;
        Macro activeMacro;
        CJob m_job;
        NCXNetBar activeBar;
        Cut activeCut;
        bool m_bStandardNCX;
        CWork lastWork;

        /// <summary>
        /// Only a true value is forwarded to the job, at the end of parseJob.
        /// </summary>
        public void setStandardNCX(bool standardNCX)
        {
            m_bStandardNCX = standardNCX;
        }

        public CJob getJob()
        {
            return m_job;
        }

	public NCXParser()
    {
        provider = new NumberFormatInfo();
        provider.NumberDecimalSeparator = ".";
        provider.NumberGroupSeparator = ",";
        m_bStandardNCX = false;
    }

	public bool parseJob(int start, int end, StringCollection coll)
    {
        string strClass;

        int jobStart = start;
        int jobEnd = end;

        jobStart = jobStart + 1;

        while (jobStart < jobEnd)
        {
            string line = coll[jobStart];

            // Splitting at every '=' keeps only the text between the first and second one, so 'key
            // = a=b' yields the value 'a'.
            string[] splitted = line.Split('=');
            strClass = normalizeString(splitted[0]);

            if (splitted.Length > 1)
            {
                string strValue = splitted[1];
                // Everything after the last '//' is dropped, so 'x // y // z' keeps 'x // y'; only
                // job values get this stripping, while bar and cut values keep such text.
                int pos = strValue.LastIndexOf("//");
                if(pos > -1)
                {
                    // Comment removal !!!
                    strValue = strValue.Remove(pos);
                }
                strValue = normalizeString(strValue);
                if (strClass.Equals(NCXVariablen.JOB_INFO, StringComparison.OrdinalIgnoreCase))
                {
                    m_job.setInfo(strValue);
                }
                else if (strClass.Equals(NCXVariablen.JOB_NO, StringComparison.OrdinalIgnoreCase))
                {
                    // Convert.ToInt32 throws on a non-integer value, and nothing in this method
                    // catches it.
                    m_job.setJobNo(Convert.ToInt32(strValue));
                }

                if (strClass.Equals(NCXVariablen.JOB_IDENTNO, StringComparison.OrdinalIgnoreCase))
                {

                    // normalizeString runs a second time here, so a doubly quoted value such as
                    // ""AB"" loses both quote pairs.
                    m_job.setIdentNo(normalizeString(strValue));
                }
                else if (strClass.Equals(NCXVariablen.JOB_USERSTRING, StringComparison.OrdinalIgnoreCase))
                {

                    m_job.setUserString(normalizeString(strValue));

                }
            }
            jobStart++;
        }
        // A false flag is never written, so for non-standard reads the job keeps whatever setting
        // it already had.
        if (m_bStandardNCX)
        {
            m_job.setStandardNCX(m_bStandardNCX);
        }

        return true;
    }

	/// <summary>
	/// Always creates and registers a new bar before reading, even for an empty section, and later
	/// cuts attach to it through activeBar. Reads from the line after start through end inclusive.
	/// </summary>
	public bool parseBar(int start, int end, StringCollection coll)
    {
        string strClass;
        string[] splitted;
        // Declared outside the loop, so a line without '=' keeps the previous line's value, or
        // null on the first line, and that value goes to whichever setter its key matches.
        string strValue = null;

        NCXNetBar nBar = new NCXNetBar();
        activeBar = nBar;
        m_job.addBar(nBar);

        int barStart = start;
        int barEnd = end;

        barStart = barStart + 1;
        while (barStart <= barEnd)
        {
            string line = coll[barStart];

            splitted = line.Split('=');
            strClass = normalizeString(splitted[0]);

            if (splitted.Length > 1)
            {
                strValue = normalizeString(splitted[1]);
            }

            if (strClass.Equals(NCXVariablen.BAR_IDENTNO, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setIdentNo(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_DESCRIPTION, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setDescription(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_SURFACE, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setSurface(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_COLOR, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setColor(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_COUNT, StringComparison.OrdinalIgnoreCase))
            {
                // A non-integer count makes Convert.ToInt32 throw; nothing here catches it.
                nBar.setCount(Convert.ToInt32(strValue));
            }
            else if (strClass.Equals(NCXVariablen.BAR_LENGTH, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setLength(valueAsDouble(strValue));
            }
            else if (strClass.Equals(NCXVariablen.BAR_WIDTH, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setWidth(valueAsDouble(strValue));
            }
            else if (strClass.Equals(NCXVariablen.BAR_HEIGHT, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setHeight(valueAsDouble(strValue));
            }
            else if (strClass.StartsWith(NCXVariablen.BAR_BFT, StringComparison.OrdinalIgnoreCase))
            {
                // The fourth character of the key is taken as the support index and everything
                // after it as the parameter name, so the prefix is assumed to be three characters.
                // A '2' in that position selects entry 2 and passes the remaining text on; a
                // non-digit gives -1, and a key shorter than four characters throws.
                int supportIndex = (int)Char.GetNumericValue(strClass[3]);
                string paramName = strClass.Remove(0, 4);
                CSupport support = nBar.getSupportEntry(supportIndex);

                setSupportValue(strValue, paramName, support);
            }
            else if (strClass.Equals(NCXVariablen.BAR_COLBOX, StringComparison.OrdinalIgnoreCase))
            {
                // The split is on single spaces, so exactly four fields are needed; doubled spaces
                // create empty fields, change the count and make the line be ignored without
                // error.
                string[] colBoxElements = strValue.Split(' ');

                if (colBoxElements.Length == 4)
                {
                    nBar.addColBoxElem(Convert.ToDouble(colBoxElements[0], provider), Convert.ToDouble(colBoxElements[1], provider), Convert.ToDouble(colBoxElements[2], provider), Convert.ToDouble(colBoxElements[3], provider));
                }
            }
            else if (strClass.Equals(NCXVariablen.BAR_MAXDISTMID, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setMaxDistMid(Convert.ToDouble(strValue, provider));
            }
            else if (strClass.Equals(NCXVariablen.BAR_MAXDISTEND, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setMaxDistEnd(Convert.ToDouble(strValue, provider));
            }
            else if (strClass.Equals(NCXVariablen.BAR_USERSTRING, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setUserString(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_FILEDB, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setFileDB(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_SURFACETEXT1, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setSurfaceText1(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_SURFACETEXT2, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setSurfaceText2(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_SURFACETEXT3, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setSurfaceText3(strValue);
            }
            else if (strClass.Equals(NCXVariablen.BAR_SURFACETEXT4, StringComparison.OrdinalIgnoreCase))
            {
                nBar.setSurfaceText4(strValue);
            }
            barStart++;
        }
        return true;
    }

    /// <summary>
    /// Parameter names are compared without regard to case, and unknown names are ignored. Every
    /// parameter except the ident number is parsed as a double through valueAsDouble.
    /// </summary>
    public void setSupportValue(string valueAsString, string paramName, CSupport support)
    {
        if (paramName.Equals(NCXVariablen.BAR_BFT_OFFSETX, StringComparison.OrdinalIgnoreCase))
        {
            support.setOffsetX(valueAsDouble(valueAsString));
        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_OFFSETY, StringComparison.OrdinalIgnoreCase))
        {

            support.setOffsetY(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_OFFSETZ, StringComparison.OrdinalIgnoreCase))
        {

            support.setOffsetZ(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_OFFSETY2, StringComparison.OrdinalIgnoreCase))
        {

            support.setOffsetY2(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_LENGTHS, StringComparison.OrdinalIgnoreCase))
        {

            support.setLengthS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_WIDTHS, StringComparison.OrdinalIgnoreCase))
        {

            support.setWidthS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_HEIGHTS, StringComparison.OrdinalIgnoreCase))
        {

            support.setHeightS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSXS, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransXS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSYS, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransYS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSZS, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransZS(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_LENGTHM, StringComparison.OrdinalIgnoreCase))
        {

            support.setLengthM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_WIDTHM, StringComparison.OrdinalIgnoreCase))
        {

            support.setWidthM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_HEIGHTM, StringComparison.OrdinalIgnoreCase))
        {

            support.setHeightM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSXM, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransXM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSYM, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransYM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_TRANSZM, StringComparison.OrdinalIgnoreCase))
        {

            support.setTransZM(valueAsDouble(valueAsString));

        }
        else if (paramName.Equals(NCXVariablen.BAR_BFT_IDENTNO, StringComparison.OrdinalIgnoreCase))
        {

            support.setIdentNo(valueAsString);

        }
    }

	/// <summary>
	/// Unlike parseJob and parseBar, this includes the start line itself and reads through end
	/// inclusive, skipping empty lines. Keys are trimmed and lowercased before comparison. Values
	/// are only trimmed, so quotes stay except for ccomno and cdescription.
	/// </summary>
	public bool parseCut(int start, int end, StringCollection coll)
    {
        string[] splitted;
        Cut cut = new Cut();
        // Kept across lines: a non-empty line without '=' reuses the previous value, or null if
        // none came before.
        string strValue = null;
        string strClass;

        activeBar.addBarElem(cut);
        activeCut = cut;

        int cutStart = start;
        int cutEnd = end;

        for (int pp = cutStart; pp <= cutEnd; pp++)
        {
            string line = coll[pp];

            if (line.Length == 0)
            {
                continue;
            }

            splitted = line.Split('=');
            // Lowercasing here is what lets the literal keys below be written in lower case.
            strClass = splitted[0].Trim().ToLower();

            if (splitted.Length > 1)
            {
                strValue = splitted[1].Trim();
            }

            if (strClass.CompareTo("clength") == 0)
            {
                cut.setLength(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("crotation") == 0)
            {
                cut.setRotation(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("canglelh") == 0)
            {
                cut.setAngleLH(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("canglerh") == 0)
            {
                cut.setAngleRH(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("canglelv") == 0)
            {
                cut.setAngleLV(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("canglerv") == 0)
            {
                cut.setAngleRV(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("csawrotation") == 0)
            {
                cut.setSawRotation(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("cfindorigin") == 0)
            {
                // Only 0 and 1 change the flag; any other integer leaves it as it was, and a
                // non-integer throws.
                if (Convert.ToInt32(strValue) == 0)
                {
                    cut.setFindOrigin(false);
                }
                else if (Convert.ToInt32(strValue) == 1)
                {
                    cut.setFindOrigin(true);
                }
            }

            // Starts a second if chain, so these keys are tested even after a match above; the
            // pattern matches anywhere in the key.
            if (Regex.IsMatch(strClass, "cuserparam"))
            {
                // Only the last character becomes the index: 'cuserparam3' gives 3, 'cuserparam12'
                // gives 2, and a non-digit gives -1.
                int paramIndex = (int)Char.GetNumericValue(strClass[strClass.Length - 1]);
                cut.setUserParam(valueAsDouble(strValue), paramIndex);
            }
            else if (strClass.CompareTo("ccoltemplate") == 0)
            {
                cut.setColTemplate(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("cstation") == 0)
            {
                cut.setStation(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("coffsetx") == 0)
            {
                cut.setOffsetX(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("coffsety") == 0)
            {
                cut.setOffsetY(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("coffsetz") == 0)
            {
                cut.setOffsetZ(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("cmeasurepos") == 0)
            {
                cut.setMeasurePos(Convert.ToInt32(strValue));
            }
            else if (Regex.IsMatch(strClass, "cutstart"))
            {
                // Reached for any key that contains 'cutstart', not only for that exact key.
                cut.setCutStart(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("cpartno") == 0)
            {
                cut.setPartNo(strValue);
            }
            else if (strClass.CompareTo("ccount") == 0)
            {
                cut.setCount(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("cno") == 0)
            {
                cut.setNo(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("cuserstring0") == 0)
            {
                // Only user string 0 is read; other indices fall through unmatched.
                cut.setUserString(strValue);
            }
            else if (strClass.CompareTo("ccomno") == 0)
            {
                cut.setComNo(normalizeString(strValue));
            }
            else if (strClass.CompareTo("cdescription") == 0)
            {
                cut.setDescription(normalizeString(strValue));
            }
            else if (strClass.CompareTo("ctemplate") == 0)
            {
                cut.setTemplate(strValue);
            }
            else if (strClass.CompareTo("cclocking") == 0)
            {
                cut.setClocking(Convert.ToInt32(strValue));
            }
            else if (strClass.CompareTo("cclocktool") == 0)
            {
                cut.setClockTool(strValue);
            }
            else if (strClass.CompareTo("cgencuts") == 0)
            {
                // Only 1 turns generation on; 0 and any other integer turn it off, and a
                // non-integer throws.
                bool genCuts = Convert.ToInt32(strValue) == 1 ? true : false;
                cut.setGenCuts(genCuts);
            }
            else if (strClass.CompareTo("cgenextr") == 0)
            {
                cut.setGenExtr(valueAsDouble(strValue));
            }
            else if (strClass.CompareTo("cbinno") == 0)
            {
                cut.setBinNo(strValue);
            }
            else if (strClass.CompareTo("cuserident") == 0)
            {
                cut.setUserIdent(strValue);
            }
        }
        return true;
    }

	/// <summary>
	/// Accepts the section without reading any line and always reports success.
	/// </summary>
	public bool parseOptions(int start, int end, StringCollection coll)
    {
        return true;
    }

	/// <summary>
	/// Trims, then removes one pair of surrounding double quotes only if the first and last
	/// characters are both quotes, and trims again: ' " AB " ' becomes 'AB'. A value with only an
	/// opening quote keeps it, and a null argument throws at Trim.
	/// </summary>
	public string normalizeString(string text)
	{
		string back = text.Trim();

		if (back.Length > 0)
		{
			char c;
			if (back[0].CompareTo('\"') == 0)
			{
				c = back[back.Length - 1];
				if (c.CompareTo('\"') == 0)
				{
					back = back.Remove(0, 1);
					// Guards the lone-quote case: for '"', removing the first character already
					// leaves an empty string, which becomes the result.
					back = back.Length > 0 ? back.Remove(back.Length - 1, 1) : back;
				}
			}
			back = back.Trim();
		}

		return back;
	}

    }

}
