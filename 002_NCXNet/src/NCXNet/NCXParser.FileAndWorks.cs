using System;
using System.Collections.Specialized;
using System.IO;

namespace NCXNet
{
    partial class NCXParser
    {
        /// <summary>
        /// Parses with the parser's provider, '.' as the decimal point whatever the thread culture,
        /// and rounds to 3 places as CWork.valueAsDouble does; invalid text throws.
        /// </summary>
        public double valueAsDouble(string value)
        {
            return Math.Round(Convert.ToDouble(value, provider), 3);
        }

        /// <summary>
        /// Reads the job file's lines and parses them; see parse.
        /// </summary>
        public bool readFile(string fileName)
        {
            StringCollection coll = new StringCollection();
            coll.AddRange(File.ReadAllLines(fileName));
            return parse(coll);
        }

        /// <summary>
        /// Starts a new job and hands each section to its parse method. A section starts at a line
        /// holding only its name (JOB, OPTIONS, BAR, CUT, WORK, MACRO or CONTOUR) and runs to the
        /// next such line: parseJob gets the next header as its end, the others the line before
        /// it. Lines before the first header are not read. Returns false when a section is not
        /// read; an exception is passed on naming the section and its line.
        /// </summary>
        public bool parse(StringCollection coll)
        {
            m_job = new CJob();
            activeBar = null;
            activeCut = null;
            activeMacro = null;
            lastWork = null;

            bool back = true;
            int start = nextSection(coll, 0);
            while (start < coll.Count)
            {
                int next = nextSection(coll, start + 1);
                string section = normalizeString(coll[start]);
                try
                {
                    if (section.Equals(NCXVariablen.JOB, StringComparison.OrdinalIgnoreCase))
                    {
                        back &= parseJob(start, next, coll);
                    }
                    else if (section.Equals(NCXVariablen.OPTIONS, StringComparison.OrdinalIgnoreCase))
                    {
                        back &= parseOptions(start, next - 1, coll);
                    }
                    else if (section.Equals(NCXVariablen.BAR, StringComparison.OrdinalIgnoreCase))
                    {
                        // Macros and contours belong to their bar; works of a new bar cannot join an earlier one.
                        activeMacro = null;
                        lastWork = null;
                        back &= parseBar(start, next - 1, coll);
                    }
                    else if (section.Equals(NCXVariablen.CUT, StringComparison.OrdinalIgnoreCase))
                    {
                        back &= parseCut(start, next - 1, coll);
                    }
                    else if (section.Equals(NCXVariablen.WORK, StringComparison.OrdinalIgnoreCase))
                    {
                        back &= parseWork(start, next - 1, coll);
                    }
                    else if (section.Equals(NCXVariablen.MACRO, StringComparison.OrdinalIgnoreCase))
                    {
                        back &= parseMacro(start, next - 1, coll);
                    }
                    else
                    {
                        back &= parseContour(start, next - 1, coll);
                    }
                }
                catch (Exception e)
                {
                    throw new FormatException(String.Format("{0} ({1} at line {2})", e.Message, section, start + 1), e);
                }
                start = next;
            }
            return back;
        }

        /// <summary>
        /// Index of the first section header at or after from, or coll.Count if there is none.
        /// </summary>
        int nextSection(StringCollection coll, int from)
        {
            string[] sections = { NCXVariablen.JOB, NCXVariablen.OPTIONS, NCXVariablen.BAR, NCXVariablen.CUT, NCXVariablen.WORK, NCXVariablen.MACRO, NCXVariablen.CONTOUR };

            for (; from < coll.Count; from++)
            {
                string line = normalizeString(coll[from]);
                foreach (string section in sections)
                {
                    if (line.Equals(section, StringComparison.OrdinalIgnoreCase))
                    {
                        return from;
                    }
                }
            }
            return from;
        }

        /// <summary>
        /// Reads a work section, lines start+1 through end. No key names the parameter slots, so the
        /// WType value is taken as the type letter followed by the work's parameters (assumed),
        /// which fill its parameter slots from 0 on, e.g. "D 8.5" a drill of diameter 8.5. A WType
        /// that names no work gives a BugElement on the bar holding the work read as BUG. A work
        /// whose WParent is STRUCT -1 belongs to the macro read last, any other to the active bar.
        /// The work becomes lastWork for a CONTOUR section.
        /// </summary>
        public bool parseWork(int start, int end, StringCollection coll)
        {
            CWork work = null;
            string type = "";

            // WType may stand anywhere in the section, so the work is made before the other keys.
            for (int pp = start + 1; pp <= end; pp++)
            {
                string[] splitted = coll[pp].Split('=');
                if (splitted.Length > 1 && normalizeString(splitted[0]).Equals(NCXVariablen.WORK_TYPE, StringComparison.OrdinalIgnoreCase))
                {
                    string[] typeElements = normalizeString(splitted[1]).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    type = typeElements.Length > 0 ? typeElements[0] : "";
                    work = newWork(type);
                    for (int i = 1; work != null && i < typeElements.Length; i++)
                    {
                        work.getArrParam()[i - 1] = valueAsDouble(typeElements[i]);
                    }
                }
            }

            BugElement bug = null;
            if (work == null)
            {
                work = new CWork(WorkType.workType.BUG);
                bug = new BugElement();
                bug.setErrorMessage("WType \"" + type + "\" names no work");
                bug.setWorkElement(work);
            }

            for (int pp = start + 1; pp <= end; pp++)
            {
                string[] splitted = coll[pp].Split('=');
                if (splitted.Length > 1)
                {
                    setWorkValue(normalizeString(splitted[1]), normalizeString(splitted[0]), work);
                }
            }

            lastWork = work;
            if (bug != null)
            {
                activeBar.addBarElem(bug);
            }
            else if (NCXVariablen.WORK_PARENT_STRUCT1.Equals(work.getParent(), StringComparison.OrdinalIgnoreCase))
            {
                activeMacro.addWorkElem(work);
            }
            else
            {
                activeBar.addBarElem(work);
            }
            return true;
        }

        /// <summary>
        /// The work of a WType letter, or null for a letter that names no work.
        /// </summary>
        public CWork newWork(string type)
        {
            if (type.Equals(NCXVariablen.TYPE_CIRCLE_POCKET, StringComparison.OrdinalIgnoreCase))
            {
                return new CirclePocket();
            }
            else if (type.Equals(NCXVariablen.TYPE_DRILL, StringComparison.OrdinalIgnoreCase))
            {
                return new Drill();
            }
            else if (type.Equals(NCXVariablen.TYPE_LONGHOLE, StringComparison.OrdinalIgnoreCase))
            {
                return new Longhole();
            }
            else if (type.Equals(NCXVariablen.TYPE_RECTANGLE_POCKET, StringComparison.OrdinalIgnoreCase))
            {
                return new RectanglePocket();
            }
            else if (type.Equals(NCXVariablen.TYPE_TAP, StringComparison.OrdinalIgnoreCase))
            {
                return new Tap();
            }
            else if (type.Equals(NCXVariablen.TYPE_COUNTER_SINK, StringComparison.OrdinalIgnoreCase))
            {
                return new Countersink();
            }
            else if (type.Equals(NCXVariablen.TYPE_SAW_CUT, StringComparison.OrdinalIgnoreCase))
            {
                return new Sawcut();
            }
            else if (type.Equals(NCXVariablen.TYPE_LINE, StringComparison.OrdinalIgnoreCase))
            {
                return new Line();
            }
            else if (type.Equals(NCXVariablen.TYPE_FREE_MILLING, StringComparison.OrdinalIgnoreCase))
            {
                return new FreeMilling();
            }
            return null;
        }

        /// <summary>
        /// Sets one named value of a work from its text; unknown names and WType are ignored. Values
        /// with a text twin keep the text as read besides the number. WUserParam takes its index from
        /// the last character of the name, as cuserparam does for cuts.
        /// </summary>
        public void setWorkValue(string valueAsString, string paramName, CWork work)
        {
            if (paramName.Equals(NCXVariablen.WORK_PARENT, StringComparison.OrdinalIgnoreCase))
            {
                work.setParent(valueAsString);
            }
            else if (paramName.Equals(NCXVariablen.WORK_X1, StringComparison.OrdinalIgnoreCase))
            {
                work.getPoint1().setX(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_Y1, StringComparison.OrdinalIgnoreCase))
            {
                work.getPoint1().setY(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_X2, StringComparison.OrdinalIgnoreCase))
            {
                work.getPoint2().setX(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_Y2, StringComparison.OrdinalIgnoreCase))
            {
                work.getPoint2().setY(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_XM, StringComparison.OrdinalIgnoreCase))
            {
                work.getPointM().setX(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_YM, StringComparison.OrdinalIgnoreCase))
            {
                work.getPointM().setY(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_HEIGHT, StringComparison.OrdinalIgnoreCase))
            {
                work.setHeight(valueAsString);
                work.setHeight(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_DEPTH, StringComparison.OrdinalIgnoreCase))
            {
                work.setDepth(valueAsString);
                work.setDepth(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_ANGLE, StringComparison.OrdinalIgnoreCase))
            {
                work.setAngle(valueAsString);
                work.setAngle(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PANGLEX, StringComparison.OrdinalIgnoreCase))
            {
                work.setPAngleX(valueAsString);
                work.setPAngleX(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PANGLEZ, StringComparison.OrdinalIgnoreCase))
            {
                work.setPAngleZ(valueAsString);
                work.setPAngleZ(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PTRANSX, StringComparison.OrdinalIgnoreCase))
            {
                work.setPTransX(valueAsString);
                work.setPTransX(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PTRANSY, StringComparison.OrdinalIgnoreCase))
            {
                work.setPTransY(valueAsString);
                work.setPTransY(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PTRANSZ, StringComparison.OrdinalIgnoreCase))
            {
                work.setPTransZ(valueAsString);
                work.setPTransZ(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_SIDE, StringComparison.OrdinalIgnoreCase))
            {
                work.setSide(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_COMMENT, StringComparison.OrdinalIgnoreCase))
            {
                work.setComment(valueAsString);
            }
            else if (paramName.Equals(NCXVariablen.WORK_PRIORITY, StringComparison.OrdinalIgnoreCase))
            {
                work.setPriority(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_REFPOINT, StringComparison.OrdinalIgnoreCase))
            {
                work.setRefPoint(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_MILLDIR, StringComparison.OrdinalIgnoreCase))
            {
                work.setMillDir(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_MILLCORR, StringComparison.OrdinalIgnoreCase))
            {
                work.setMillCorr(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_DTSECINTR, StringComparison.OrdinalIgnoreCase))
            {
                work.setDTSecIntr(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_DTSECEXTR, StringComparison.OrdinalIgnoreCase))
            {
                work.setDTSecExtr(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_DTSTEP, StringComparison.OrdinalIgnoreCase))
            {
                work.setDTStep(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_CONTOUR, StringComparison.OrdinalIgnoreCase))
            {
                work.setContour(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_BROACH, StringComparison.OrdinalIgnoreCase))
            {
                work.setBroach(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_ROTATION, StringComparison.OrdinalIgnoreCase))
            {
                work.setRotation(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_TOOLID, StringComparison.OrdinalIgnoreCase))
            {
                work.setToolID(valueAsString);
            }
            else if (paramName.Equals(NCXVariablen.WORK_DRILLCORR, StringComparison.OrdinalIgnoreCase))
            {
                work.setDrillCorr(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_MACHCOND, StringComparison.OrdinalIgnoreCase))
            {
                work.setMachineCond(valueAsString);
            }
            else if (paramName.Equals(NCXVariablen.WORK_NO, StringComparison.OrdinalIgnoreCase))
            {
                work.setNo(Convert.ToInt32(valueAsString));
            }
            else if (paramName.StartsWith(NCXVariablen.WORK_USERPARAM, StringComparison.OrdinalIgnoreCase))
            {
                int paramIndex = (int)Char.GetNumericValue(paramName[paramName.Length - 1]);
                work.setUserParam(valueAsDouble(valueAsString), paramIndex);
            }
            else if (paramName.Equals(NCXVariablen.WORK_TLENGTHCORR, StringComparison.OrdinalIgnoreCase))
            {
                work.setToolLengthCorr(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_CLENGTHCORR, StringComparison.OrdinalIgnoreCase))
            {
                work.setCLengthCorr(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_FEEDRATE, StringComparison.OrdinalIgnoreCase))
            {
                work.setFeedrate(valueAsDouble(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_CYCLE, StringComparison.OrdinalIgnoreCase))
            {
                work.setCycle(Convert.ToInt32(valueAsString));
            }
            else if (paramName.Equals(NCXVariablen.WORK_PREDRILL, StringComparison.OrdinalIgnoreCase))
            {
                work.setPreDrill(Convert.ToInt32(valueAsString));
            }
        }

        /// <summary>
        /// Reads a macro section, lines start+1 through end, into a new macro on the active bar;
        /// the following works with WParent STRUCT -1 are its works.
        /// </summary>
        public bool parseMacro(int start, int end, StringCollection coll)
        {
            Macro macro = new Macro();
            activeBar.addBarElem(macro);
            activeMacro = macro;

            for (int pp = start + 1; pp <= end; pp++)
            {
                string[] splitted = coll[pp].Split('=');
                if (splitted.Length < 2)
                {
                    continue;
                }
                string strClass = normalizeString(splitted[0]);
                string strValue = normalizeString(splitted[1]);

                if (strClass.Equals(NCXVariablen.MACRO_IDENT, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setMacroIdent(strValue);
                }
                else if (strClass.Equals(NCXVariablen.WORK_PARENT, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setParent(strValue);
                }
                else if (strClass.Equals(NCXVariablen.WORK_X1, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setX1(valueAsDouble(strValue));
                }
                else if (strClass.Equals(NCXVariablen.WORK_Y1, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setY1(valueAsDouble(strValue));
                }
                else if (strClass.Equals(NCXVariablen.WORK_HEIGHT, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setHeight1(valueAsDouble(strValue));
                }
                else if (strClass.Equals(NCXVariablen.WORK_SIDE, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setSide(Convert.ToInt32(strValue));
                }
                else if (strClass.Equals(NCXVariablen.WORK_XMIRROR, StringComparison.OrdinalIgnoreCase))
                {
                    macro.setXMirror(Convert.ToInt32(strValue));
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the contour of the free-milling work read last, lines start+1 through end: the
        /// WMStartPos line and each WMPos line give one point "x y z isArc radius" (numbers left
        /// out are 0), kept in file order. Returns false when the work read last is no free milling.
        /// </summary>
        public bool parseContour(int start, int end, StringCollection coll)
        {
            FreeMilling milling = lastWork as FreeMilling;
            if (milling == null)
            {
                return false;
            }

            for (int pp = start + 1; pp <= end; pp++)
            {
                string[] splitted = coll[pp].Split('=');
                if (splitted.Length < 2)
                {
                    continue;
                }
                string strClass = normalizeString(splitted[0]);
                if (strClass.Equals(NCXVariablen.WORK_MILLING_STARTPOS, StringComparison.OrdinalIgnoreCase) || strClass.Equals(NCXVariablen.WORK_MILLING_POS, StringComparison.OrdinalIgnoreCase))
                {
                    string[] posElements = normalizeString(splitted[1]).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    double[] pos = new double[5];
                    for (int i = 0; i < posElements.Length; i++)
                    {
                        pos[i] = valueAsDouble(posElements[i]);
                    }
                    milling.addVectorToContour(new FreeMillingElement(pos[0], pos[1], pos[2], pos[3], pos[4]));
                }
            }
            return true;
        }
    }
}
