/*
 * Keeps up to 100 error messages in first-in, first-out order in a fixed array. get_message
 * removes the oldest and shifts the rest down one slot, while read_message only peeks; both return
 * "No Error" when no message is stored at that position.
 */
using System;

namespace SystemVariables
{
	public class svs_error_queue
	{
		private System.String[] Error_queue;
		private int Error_count;

		public svs_error_queue()
		{
			Error_queue = new string[100];
			clear_queue();
		}

		public void clear_queue()
		{
			for (int i=0;i<100;i++)
			{
				Error_queue[i] = "No Error";
			}
			Error_count=0;
		}

		public int error_count()
		{
			return Error_count;
		}

		public void add_message(string message)
		{
			// With 99 messages stored, the next call stores "Error Overflow" instead of its text,
			// and every call after that is dropped.
			if (Error_count<99)
			{
				Error_queue[Error_count] = message;
				Error_count++;
			}
			else if (Error_count==99)
			{
				Error_queue[Error_count] = "Error Overflow";
				Error_count++;
			}
			
		}

		public string get_message()
		{
			string temp_string="";

			if (Error_count==0)
			{
				temp_string = "No Error";
			}
			else
			{
				temp_string = Error_queue[0];
				Error_count--;
				if (Error_count>0)
				{
					for (int i=1;i<=Error_count;i++)
					{
						Error_queue[i-1] = Error_queue[i];
					}
				}
			}

			return temp_string;
		}

		public string read_message(int index)
		{
			string temp_string="";

			if (index>=Error_count)
			{
				temp_string = "No Error";
			}
			else
			{
				temp_string = Error_queue[index];
			}

			return temp_string;
		}

	}
}
