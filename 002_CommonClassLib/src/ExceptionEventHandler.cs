/*
 * Event argument carrying a message string and a code string, plus a delegate type for handlers
 * that receive them along with the Connection that raised the exception.
 */
using System;

namespace CommonClassLib
{
    public class ExceptionEventHandler: EventArgs
    {
	    private string eventArg;   
	    private string eventCode;   

	    public ExceptionEventHandler(string EventArg,string Code)   
	    {   
		    this.eventArg = EventArg;
		    this.eventCode = Code;
	    }
        public string EventArg
	    {   
		    get { return this.eventArg; }
		    set { this.eventArg = value; }
	    }   
	    public string EventCode
	    {   
		    get { return this.eventCode;}
		    set { this.eventCode = value;}
	    }

        public delegate void ExceptionEvent(Connection sender, ExceptionEventHandler e);
    }
}
