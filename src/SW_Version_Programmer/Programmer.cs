/*
 * Runs a serial flash-programming job for a robot CPU as a state machine that a background thread,
 * started by the constructor, steps every 10 ms. Software_version_program_handler moves through
 * m_programmer_state_sequence in order. It loads the image file and works out the page layout for
 * the configured CPU type. It then opens the COM port, handshakes, optionally changes the baud
 * rate, reads the bootloader version, unlocks, erases, and programs each memory block page by
 * page. SUCCESS or FAIL then closes the port, reports to the main form and returns to INIT. Every
 * exchange with the robot goes through Programmer_command_execute, which sends the bytes and
 * retries, and Programmer_command_result, which polls the receive buffer for the reply. The public
 * flags m_programmer_process_start and m_programmer_process_stop begin and abort a run, and the
 * stop flag is tested inside the retry and polling loops.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;

namespace SW_Version_Programmer
{
    /// <summary>
    /// Callers must set m_form_main, m_communication and m_debug_window. The handler does nothing
    /// while m_debug_window is null, and once it is set the handler uses m_form_main on every state
    /// change.
    /// </summary>
    public class Programmer
    {
        /// <summary>
        /// The image holder is created before the thread starts, because the INIT case reads
        /// m_software_version.m_data on its first pass once m_debug_window is set. IsBackground
        /// means this thread does not keep the process running after the foreground threads end.
        /// The thread has no stop condition of its own.
        /// </summary>
        public Programmer()
        {
            this.m_software_version = new Software_Version();
            Thread programmer_thread = new Thread(new ThreadStart(this.Programmer_thread));
            programmer_thread.IsBackground = true;
            programmer_thread.Start();
        }

        /// <summary>
        /// Loops for the life of the process: one handler pass, then a 10 ms sleep, so the next
        /// state is taken up about 10 ms after the previous one finishes. Blocking waits inside a
        /// pass, such as reply polling and the erase and program status loops, hold up this loop
        /// until they return.
        /// </summary>
        private void Programmer_thread()
        {
            while (true)
            {
                this.Software_version_program_handler();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Performs one step of the state machine per call, and the whole body is skipped while
        /// m_debug_window is null. Each pass first reports a state change to the user, then applies
        /// any pending stop request, then runs the case for the current state. That case either
        /// advances with Programmer_state_sequence_next, jumps straight to a named state, or sets
        /// FAIL.
        /// </summary>
        public void Software_version_program_handler()
        {
            if (this.m_debug_window != null)
            {
                Color color;
                // m_user_information_programmer_state remembers the last state shown, so each
                // state is displayed once. Because this check runs before the switch, a state
                // entered during one pass is shown at the start of the next pass, before its case
                // runs.
                if (!this.m_user_information_programmer_state.Equals(this.m_programmer_state))
                {
                    this.m_user_information_programmer_state = this.m_programmer_state;
                    // INIT and COMMUNICATION_BAUD_RATE_SET_END are not shown: INIT is the idle
                    // state, and SET_END only hands control to the next listed step.
                    if (!this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_INIT) && !this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET_END))
                    {
                        color = Color.Black;
                        StringBuilder builder = new StringBuilder();
                        // SUCCESS is shown in green, FAIL in red, and every other state in black.
                        if (this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_SUCCESS))
                        {
                            color = Color.Green;
                        }
                        else if (this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_FAIL))
                        {
                            color = Color.Red;
                        }
                        builder.Append(this.Programmer_state_convert_value_to_string(this.m_user_information_programmer_state));
                        // Only the START line adds the device name, read from the cpu_type
                        // setting.
                        if (this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_START))
                        {
                            builder.Append("   Device Type: " + this.CPU_type_convert_value_to_string(Properties.Settings.Default.cpu_type));
                        }
                        this.m_form_main.User_information_display(builder.ToString(), color, true);
                    }
                }
                // result is local to this pass. Each case sets it from its own command, and a case
                // that sends nothing leaves it NOT_SET.
                Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
                // Each command in this pass gets at most two attempts, because the loop in
                // Programmer_command_execute ends once operation_number reaches this value.
                short retry_number_max = 2;
                // A stop request takes priority over the current state, including FAIL. The flag
                // is cleared and the machine goes straight to INIT without running the
                // SUCCESS/FAIL case. The inner loops also read the flag, so a long wait ends early
                // in the pass where the stop was set, and this branch resets the state on the pass
                // after.
                if (this.m_programmer_process_stop)
                {
                    this.m_programmer_process_stop = false;
                    this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_INIT;
                }
                // Updated on every pass except while the state is FAIL, so after a failure
                // m_programmer_state_fail still holds the step that was running when FAIL was
                // entered.
                if (!this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_FAIL))
                {
                    this.m_programmer_state_fail = this.m_programmer_state;
                }
                switch (this.m_programmer_state)
                {
                    // INIT is idle and waits for m_programmer_process_start.
                    case Programmer_state_type.PROGRAMMER_STATE_INIT:
                        if (this.m_programmer_process_start)
                        {
                            this.m_programmer_process_start = false;
                            // Resetting the index to 0, the INIT entry, lets
                            // Programmer_state_sequence_next move to index 1,
                            // SW_VERSION_FILE_INIT.
                            this.m_programmer_state_sequence_index = 0;
                            this.m_form_main.User_information_clear();
                            this.Programmer_state_sequence_next();
                        }
                        // The image a development step has just loaded is kept for that step.
                        else if ((this.m_software_version.m_data != null) && !this.m_programmer_state_debug_enable)
                        {
                            // While idle, an image left from a run is passed to
                            // Software_version_init, followed by a forced garbage collection. This
                            // happens on each idle pass where m_data is not null.
                            this.m_software_version.Software_version_init();
                            GC.Collect();
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_SW_VERSION_FILE_INIT:
                        // The main form turns the software_version_file_name_1 setting into a file
                        // name. A null return fails the run before anything is sent to the robot.
                        string software_version_file_name = this.m_form_main.Software_version_analyze(Properties.Settings.Default.software_version_file_name_1);
                        if (software_version_file_name != null)
                        {
                            this.m_software_version.Software_version_analyze(software_version_file_name);
                            this.Programmer_state_sequence_next();
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    // START resets the per-run values and builds the memory layout. The page total
                    // computed here is the divisor in Programmer_state_progress.
                    case Programmer_state_type.PROGRAMMER_STATE_START:
                        this.m_programmer_state_debug_enable = false;
                        this.m_robot_bootloader_version = "";
                        this.m_cpu_memory_program_page_number = 0;
                        this.CPU_memory_information(ref this.m_cpu_memory_information);
                        this.Programmer_state_sequence_next();
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_INIT:
                        // The port is opened first at the handshake rate, "9600", which is the
                        // string form of PROGRAMMER_COMMAND_BAUD_RATE_AUTO_ADJUST_BIT_RATE. The
                        // configured rate is applied only later, after the robot has echoed it.
                        if (this.m_communication.Com_port_connect(Properties.Settings.Default.com_port_name, this.Baud_rate_convert_value_to_string(PROGRAMMER_COMMAND_BAUD_RATE_AUTO_ADJUST_BIT_RATE)))
                        {
                            Thread.Sleep(200);
                            this.Programmer_state_sequence_next();
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        else
                        {
                            Thread.Sleep(200);
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                            result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_INIT:
                        // Waits 400 ms after the port opens, then runs the auto-adjust handshake
                        // with up to two attempts.
                        Thread.Sleep(400);
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST, retry_number_max, 0);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.Programmer_state_sequence_next();
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET:
                        // Baud_rate_convert_string_to_value returns the 9600 code both for "9600"
                        // and for any text it does not know. In both cases the rate is left
                        // unchanged and the change steps are skipped.
                        if (this.Baud_rate_convert_string_to_value(Properties.Settings.Default.com_port_baud_rate).Equals(Command_baud_rate_type.BAUD_RATE_9600))
                        {
                            // These branches assign the state directly instead of calling
                            // Programmer_state_sequence_next, so the sequence index stays on
                            // COMMUNICATION_BAUD_RATE_SET. SET_END later advances from that index
                            // to ROBOT_BOOTLOADER_VERSION_GET.
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET_END;
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_BAUD_RATE_SET;
                        }
                        break;
                    // The robot is told the new rate first, while both sides still run at 9600.
                    // Only after the robot echoes the code does the PC side reopen the port at the
                    // new rate.
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_BAUD_RATE_SET:
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET, retry_number_max, 0);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_BAUD_RATE_SET;
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_BAUD_RATE_SET:
                        // Com_port_connect is called again, now with the configured rate text. A
                        // failure here ends the run in FAIL.
                        if (this.m_communication.Com_port_connect(Properties.Settings.Default.com_port_name, Properties.Settings.Default.com_port_baud_rate))
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET_END;
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                            result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                        }
                        break;
                    // Exists only to rejoin the sequence. The two rate-change states and SET_END
                    // are not in m_programmer_state_sequence, so advancing from the index left at
                    // COMMUNICATION_BAUD_RATE_SET gives the next listed state.
                    case Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET_END:
                        this.Programmer_state_sequence_next();
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_BOOTLOADER_VERSION_GET:
                        // The version text that Programmer_command_result stored is shown to the
                        // user before moving on.
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET, retry_number_max, 0);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            StringBuilder builder = new StringBuilder();
                            builder.Append("Robot Bootloader Version:\t" + this.m_robot_bootloader_version);
                            this.m_form_main.User_information_display(builder.ToString(), Color.Black, true);
                            this.Programmer_state_sequence_next();
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    // Sends the unlock command and advances on success, then reads the status
                    // register.
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_CPU_UNLOCK:
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_CPU_UNLOCK, retry_number_max, 0);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.Programmer_state_sequence_next();
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, retry_number_max, 0);
                            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (!this.m_cpu_status_register.memory_status.Equals(CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_READY) || !this.m_cpu_status_register.id_check_status.Equals(CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_MATCH)))
                            {
                                result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                            }
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_ERASE:
                        // Erases the whole device, then data flash A and B. burn_start_time on the
                        // main form is stamped only after the erase succeeds, just before the
                        // program step begins.
                        result = this.CPU_memory_erase(retry_number_max);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.Programmer_state_sequence_next();
                            this.m_form_main.burn_start_time = DateTime.Now;
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    case Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM:
                        // Programs every block of the configured CPU type in list order. Progress
                        // is counted in m_cpu_memory_program_page_number as the pages go by.
                        result = this.CPU_memory_program(retry_number_max);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.Programmer_state_sequence_next();
                        }
                        else
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                        break;
                    // SUCCESS and FAIL share the close-down. The port is disconnected and m_result
                    // on the main form is set to 3, then changed to 2 only for SUCCESS. The form
                    // writes the result, and the machine returns to INIT to wait for the next
                    // start.
                    case Programmer_state_type.PROGRAMMER_STATE_SUCCESS:
                    case Programmer_state_type.PROGRAMMER_STATE_FAIL:
                        this.m_programmer_state_debug_enable = false;
                        this.m_communication.Com_port_disconnect();
                        this.m_form_main.m_result = 3;
                        if (this.m_programmer_state.Equals(Programmer_state_type.PROGRAMMER_STATE_SUCCESS))
                        {
                            this.m_form_main.m_result = 2;
                        }
                        this.m_form_main.Write_programming_result();
                        this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_INIT;
                        break;
                    // Any state with no case, such as NOT_SET, falls back to INIT.
                    default:
                        this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_INIT;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills in the layout for the configured CPU type: the blank byte, the page size, and the
        /// page total summed over the type's block list. Both callers pass
        /// m_cpu_memory_information, which is the same object CPU_memory_block_information divides
        /// by. The page size is zeroed at the top, so it must be set again before the loop or that
        /// division would be by zero.
        /// </summary>
        private void CPU_memory_information(ref CPU_memory_information_type cpu_memory_information)
        {
            CPU_memory_block_type[] cpu_memory_blocks = null;
            cpu_memory_information.memory_address_blank_value = 0;
            cpu_memory_information.memory_page_size = 0;
            cpu_memory_information.memory_page_number = 0;
            // A block list is chosen only for CPU_TYPE_1 and CPU_TYPE_2, so the cpu_type setting
            // must be one of these for the loop below to have a list to walk.
            switch ((CPU_type)Properties.Settings.Default.cpu_type)
            {
                case CPU_type.CPU_TYPE_1:
                    cpu_memory_blocks = this.m_cpu_type_1_memory_blocks;
                    break;
                case CPU_type.CPU_TYPE_2:
                    cpu_memory_blocks = this.m_cpu_type_2_memory_blocks;
                    break;
            }
            switch ((CPU_type)Properties.Settings.Default.cpu_type)
            {
                case CPU_type.CPU_TYPE_1:
                case CPU_type.CPU_TYPE_2:
                    // Both types use 256-byte pages and a blank byte of 255. CPU_memory_page_blank
                    // compares against this value, and CPU_memory_page_data_software_version uses
                    // it for addresses below the image.
                    cpu_memory_information.memory_address_blank_value = 255;
                    cpu_memory_information.memory_page_size = 256;
                    break;
            }
            CPU_memory_block_information_type information = new CPU_memory_block_information_type();
            // For CPU_TYPE_1: data flash A and B (16 pages each), ROM 1 blocks 0 to 5 (256 each)
            // and ROM 2 (64) give 16+16+1536+64 = 1632 pages. CPU_TYPE_2 adds ROM 1 blocks 6 and
            // 7, for 2144. One information object is reused, and each call overwrites its fields.
            for (int index = 0; index < cpu_memory_blocks.Length; index++)
            {
                this.CPU_memory_block_information(cpu_memory_blocks[index], ref information);
                cpu_memory_information.memory_page_number = cpu_memory_information.memory_page_number + information.memory_block_page_number;
            }
        }

        /// <summary>
        /// Looks up a block's start address and size, then derives the end address and the page
        /// count. For example, ROM 1 block 0 starts at 983040 (0xF0000) with size 65536, so its end
        /// is 1048576 (0x100000) and it holds 256 pages of 256 bytes. This needs
        /// m_cpu_memory_information.memory_page_size to be non-zero.
        /// </summary>
        private void CPU_memory_block_information(CPU_memory_block_type cpu_memory_block_type, ref CPU_memory_block_information_type cpu_memory_block_information)
        {
            switch ((CPU_type)Properties.Settings.Default.cpu_type)
            {
                case CPU_type.CPU_TYPE_1:
                case CPU_type.CPU_TYPE_2:
                    // The address map is shared by both types. Data flash A is 0xE000–0xF000 and B
                    // is 0xF000–0x10000, 4 KB each. ROM 1 blocks are 64 KB, stepping down from
                    // 0xF0000 (block 0) to 0x80000 (block 7). ROM 2 is 16 KB at 0x10000.
                    switch (cpu_memory_block_type)
                    {
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A:
                            cpu_memory_block_information.memory_block_address_start = 57344;
                            cpu_memory_block_information.memory_block_size = 4096;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B:
                            cpu_memory_block_information.memory_block_address_start = 61440;
                            cpu_memory_block_information.memory_block_size = 4096;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_0:
                            cpu_memory_block_information.memory_block_address_start = 983040;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_1:
                            cpu_memory_block_information.memory_block_address_start = 917504;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_2:
                            cpu_memory_block_information.memory_block_address_start = 851968;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_3:
                            cpu_memory_block_information.memory_block_address_start = 786432;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_4:
                            cpu_memory_block_information.memory_block_address_start = 720896;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_5:
                            cpu_memory_block_information.memory_block_address_start = 655360;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_6:
                            cpu_memory_block_information.memory_block_address_start = 589824;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_7:
                            cpu_memory_block_information.memory_block_address_start = 524288;
                            cpu_memory_block_information.memory_block_size = 65536;
                            break;
                        case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_2:
                            cpu_memory_block_information.memory_block_address_start = 65536;
                            cpu_memory_block_information.memory_block_size = 16384;
                            break;
                    }
                    break;
            }
            // The end is one past the block's last byte, which is why the page loop in
            // CPU_memory_block_program uses a strict less-than. Example: data flash A gives 57344
            // + 4096 = 61440, the start of block B.
            cpu_memory_block_information.memory_block_address_end = cpu_memory_block_information.memory_block_address_start + cpu_memory_block_information.memory_block_size;
            // This is integer division. Every size in the table is a whole multiple of 256, e.g.
            // ROM 2 gives 16384 / 256 = 64 pages.
            cpu_memory_block_information.memory_block_page_number = cpu_memory_block_information.memory_block_size / this.m_cpu_memory_information.memory_page_size;
        }

        /// <summary>
        /// Programs the blocks of the configured CPU type in list order and stops at the first
        /// block that does not return SUCCESS, returning that result. Like CPU_memory_information,
        /// it needs cpu_type to be CPU_TYPE_1 or CPU_TYPE_2 so that a block list is chosen.
        /// </summary>
        private Programmer_result_type CPU_memory_program(short retry_number_max)
        {
            CPU_memory_block_type[] cpu_memory_blocks = null;
            Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            switch ((CPU_type)Properties.Settings.Default.cpu_type)
            {
                case CPU_type.CPU_TYPE_1:
                    cpu_memory_blocks = this.m_cpu_type_1_memory_blocks;
                    break;
                case CPU_type.CPU_TYPE_2:
                    cpu_memory_blocks = this.m_cpu_type_2_memory_blocks;
                    break;
            }
            // Starting at SUCCESS lets the first block run. Each later block runs only if the one
            // before it succeeded.
            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
            int index = 0;
            int length = cpu_memory_blocks.Length;
            while (index < length)
            {
                CPU_memory_block_type cpu_memory_block_type = cpu_memory_blocks[index];
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    result = this.CPU_memory_block_program(cpu_memory_block_type, retry_number_max);
                    index += 1;
                    continue;
                }
                break;
            }
            return result;
        }

        /// <summary>
        /// Shows the block's name, its start and end in hex and its size in KB, then programs it
        /// one page at a time from the start up to the exclusive end. For ROM 2 this shows start
        /// 10000, end 14000 and size 16384/1024 = 16KB, then programs pages 0x10000, 0x10100 …
        /// 0x13F00, 64 in all.
        /// </summary>
        private Programmer_result_type CPU_memory_block_program(CPU_memory_block_type cpu_memory_block_type, short retry_number_max)
        {
            Programmer_result_type result;
            CPU_memory_block_information_type cpu_memory_block_information = new CPU_memory_block_information_type();
            result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            this.CPU_memory_block_information(cpu_memory_block_type, ref cpu_memory_block_information);
            StringBuilder builder = new StringBuilder();
            builder.Append("Program Memory ");
            builder.Append(this.CPU_memory_block_type_convert_value_to_string(cpu_memory_block_type) + ":  ");
            builder.Append("   start address: " + cpu_memory_block_information.memory_block_address_start.ToString("X"));
            builder.Append("   end address: " + cpu_memory_block_information.memory_block_address_end.ToString("X"));
            builder.Append("   size: " + (cpu_memory_block_information.memory_block_size / MEMORY_SIZE_BYTE_IN_KBYTE).ToString() + "KB");
            this.m_form_main.User_information_display(builder.ToString(), Color.Black, true);
            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
            uint cpu_memory_page_address = cpu_memory_block_information.memory_block_address_start;
            while (cpu_memory_page_address < cpu_memory_block_information.memory_block_address_end)
            {
                // A stop request turns the result into FAIL, so the loop ends before the next page
                // is sent.
                if (this.m_programmer_process_stop)
                {
                    result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                }
                if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    break;
                }
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    result = this.CPU_memory_page_program(cpu_memory_page_address, retry_number_max);
                    // The counter goes up for every page attempted, including blank pages that
                    // were skipped. This lets it reach the total from CPU_memory_information.
                    this.m_cpu_memory_program_page_number += 1;
                }
                // Page addresses step by the page size from a block start whose low byte is zero,
                // so every page address has a low byte of zero. That is why the page commands send
                // only the two upper address bytes.
                cpu_memory_page_address = cpu_memory_page_address + this.m_cpu_memory_information.memory_page_size;
            }
            return result;
        }

        /// <summary>
        /// Returns true when all memory_page_size bytes equal the blank value, meaning the page has
        /// nothing to write. It scans from the start and stops at the first byte that differs. The
        /// array must hold at least memory_page_size bytes; both page buffers are
        /// CPU_MEMORY_PAGE_SIZE_MAX (256) long.
        /// </summary>
        private bool CPU_memory_page_blank(ref byte[] memory_page_data)
        {
            bool blank = true;
            uint index = 0;
            while (index < this.m_cpu_memory_information.memory_page_size)
            {
                if (!memory_page_data[index].Equals(this.m_cpu_memory_information.memory_address_blank_value))
                {
                    blank = false;
                    break;
                }
                index += 1;
            }
            return blank;
        }

        /// <summary>
        /// Programs one page and, if read-back is enabled, reads it back and compares it byte by
        /// byte. The image bytes are first copied into m_cpu_memory_page_data_software_version,
        /// which the PAGE_PROGRAM command sends, so the copy must come before the command. A page
        /// whose bytes are all blank returns SUCCESS without contacting the robot. A failed status
        /// clear, program or read command also sets m_programmer_state to FAIL directly.
        /// </summary>
        private Programmer_result_type CPU_memory_page_program(uint cpu_memory_page_address_start, short retry_number_max)
        {
            Programmer_result_type result;
            bool memory_readback_done = true;
            bool retry;
            // This stopwatch times the whole page across all passes. The retry test at the bottom
            // allows another pass only while its Elapsed.Seconds is 30 or less.
            this.m_stop_watch_memory_program_verify.Reset();
            this.m_stop_watch_memory_program_verify.Start();
            this.CPU_memory_page_data_software_version(cpu_memory_page_address_start, ref this.m_cpu_memory_page_data_software_version);
            do
            {
                result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                // memory_readback_done marks that a read-back was done this pass. It gates the
                // retry decision at the end of the loop.
                memory_readback_done = false;
                if (this.CPU_memory_page_blank(ref this.m_cpu_memory_page_data_software_version))
                {
                    return Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                }
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    // The status register is cleared before the program command, and the polling
                    // below then reads it for this page.
                    result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR, retry_number_max, 0);
                    if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                    }
                }
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    // The page address travels as value_1. The data bytes come from
                    // m_cpu_memory_page_data_software_version.
                    result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM, retry_number_max, cpu_memory_page_address_start);
                    if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                    }
                }
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    this.m_stop_watch_memory_program.Reset();
                    this.m_stop_watch_memory_program.Start();
                    // Polls the status every 3 ms until it reports ready with no program error. A
                    // failed read, a busy status or an error status each add one to
                    // m_communication_fail_number and keep the loop going. Polling ends once
                    // Elapsed.Seconds passes 3 or a stop is requested.
                    do
                    {
                        Thread.Sleep(3);
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, retry_number_max, 0);
                        if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (!this.m_cpu_status_register.memory_status.Equals(CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_READY) || !this.m_cpu_status_register.program_status.Equals(CPU_status_register_program_status_type.CPU_STATUS_REGISTER_PROGRAM_STATUS_SUCCESS)))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                        }
                        if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.m_communication_fail_number += 1;
                        }
                    }
                    while (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (this.m_stop_watch_memory_program.Elapsed.Seconds <= 3) && !this.m_programmer_process_stop);
                }
                // Read-back is switched by the static FormMain.s_memory_readback_verify_enable.
                // Without it, the page result comes from the program status alone, and
                // memory_readback_done stays false, so no further pass is made.
                if (FormMain.s_memory_readback_verify_enable)
                {
                    // This flag is set whenever read-back is enabled, even if programming already
                    // failed in this pass. So with verification on, a program failure is also
                    // retried.
                    memory_readback_done = true;
                    if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR, retry_number_max, 0);
                        if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                    }
                    if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        // Programmer_command_result copies the reply to this read, one page of
                        // bytes, into m_cpu_memory_page_data_robot.
                        result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ, retry_number_max, cpu_memory_page_address_start);
                        if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                        }
                    }
                    if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        this.m_stop_watch_memory_program.Reset();
                        this.m_stop_watch_memory_program.Start();
                        // Waits only for the ready bit, polling every 5 ms. The program stopwatch
                        // is reused to time this wait.
                        do
                        {
                            Thread.Sleep(5);
                            result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, retry_number_max, 0);
                            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && !this.m_cpu_status_register.memory_status.Equals(CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_READY))
                            {
                                result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                            }
                        }
                        while (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (this.m_stop_watch_memory_program.Elapsed.Seconds <= 3) && !this.m_programmer_process_stop);
                    }
                    if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                    {
                        // Compares the robot's bytes with the image bytes across the page. The
                        // first mismatch counts one verify failure and fails this pass.
                        ushort index = 0;
                        while (index < this.m_cpu_memory_information.memory_page_size)
                        {
                            if (!this.m_cpu_memory_page_data_robot[index].Equals(this.m_cpu_memory_page_data_software_version[index]))
                            {
                                this.m_verify_fail_number += 1;
                                result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                                break;
                            }
                            index += 1;
                        }
                    }
                }
                // Another pass runs only when all of these hold: a read-back was attempted, the
                // pass failed, the page's Elapsed.Seconds is still at most 30, no stop is pending,
                // and the form's m_verification_retry_number is above zero. Each pass repeats the
                // clear, the program and the read-back for the same page.
                retry = memory_readback_done && !result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (this.m_stop_watch_memory_program_verify.Elapsed.Seconds <= 30) && !this.m_programmer_process_stop && (this.m_form_main.m_verification_retry_number > 0);
            }
            while (retry);
            return result;
        }

        /// <summary>
        /// Fills a page buffer with the image bytes for the page at memory_page_address. Bytes are
        /// indexed by their offset from m_software_version.m_data_address_start. For example, if
        /// the image started at 0xE000, the page at 0xE100 would take m_data[0x100] to
        /// m_data[0x1FF]. m_data must be long enough to reach every programmed address at or above
        /// the start.
        /// </summary>
        private void CPU_memory_page_data_software_version(uint memory_page_address, ref byte[] memory_page_data)
        {
            ushort index = 0;
            while (index < this.m_cpu_memory_information.memory_page_size)
            {
                uint memory_address = memory_page_address + index;
                if (memory_address < this.m_software_version.m_data_address_start)
                {
                    // Addresses below the image start get the blank value, so a page with no image
                    // bytes at all is skipped as blank.
                    memory_page_data[index] = this.m_cpu_memory_information.memory_address_blank_value;
                }
                else
                {
                    // The subtraction cannot underflow, because this branch runs only when
                    // memory_address is at or above m_data_address_start.
                    memory_page_data[index] = this.m_software_version.m_data[memory_address - this.m_software_version.m_data_address_start];
                }
                index += 1;
            }
        }

        /// <summary>
        /// Erases in three steps, each run only if the one before succeeded: erase-all, then data
        /// flash A, then data flash B. The erase-all command does not use the block value it is
        /// given.
        /// </summary>
        private Programmer_result_type CPU_memory_erase(short retry_number_max)
        {
            Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            result = this.CPU_memory_block_erase(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_NOT_SET, retry_number_max);
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
            {
                result = this.CPU_memory_block_erase(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A, retry_number_max);
            }
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
            {
                result = this.CPU_memory_block_erase(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B, retry_number_max);
            }
            return result;
        }

        /// <summary>
        /// Clears the status register, sends the erase command for the block, then polls the status
        /// every 50 ms until it reports ready with no erase error. Polling lasts while the erase
        /// stopwatch's Elapsed.Seconds is at most 5 and no stop is requested. A failed clear or
        /// erase command also sets m_programmer_state to FAIL directly. The block type travels to
        /// Programmer_command_execute as a short in value_1 and is cast back there.
        /// </summary>
        private Programmer_result_type CPU_memory_block_erase(Programmer_command_type command, CPU_memory_block_type cpu_memory_block_type, short retry_number_max)
        {
            Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR, retry_number_max, 0);
            if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
            {
                this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
            }
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
            {
                result = this.Programmer_command_execute(command, retry_number_max, (short)cpu_memory_block_type);
                if (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_FAIL;
                }
            }
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
            {
                this.m_stop_watch_memory_erase.Reset();
                this.m_stop_watch_memory_erase.Start();
                do
                {
                    Thread.Sleep(50);
                    result = this.Programmer_command_execute(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, retry_number_max, 0);
                    if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (!this.m_cpu_status_register.memory_status.Equals(CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_READY) || !this.m_cpu_status_register.erase_status.Equals(CPU_status_register_erase_status_type.CPU_STATUS_REGISTER_ERASE_STATUS_SUCCESS)))
                    {
                        result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
                    }
                }
                while (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (this.m_stop_watch_memory_erase.Elapsed.Seconds <= 5) && !this.m_programmer_process_stop);
            }
            return result;
        }

        /// <summary>
        /// Advances one entry in m_programmer_state_sequence, so the index must point at the
        /// current state's entry. It is set to 0 when a run starts, and set by
        /// Programmer_development_step_start for a single step. Nothing calls this from SUCCESS,
        /// the last entry at index 10.
        /// </summary>
        private void Programmer_state_sequence_next()
        {
            this.m_programmer_state_sequence_index += 1;
            this.m_programmer_state = this.m_programmer_state_sequence[this.m_programmer_state_sequence_index];
            // When the debug flag is set, the first sequence step after it is redirected straight
            // to SUCCESS and the flag is cleared, so a development step ends after that one step.
            // In a run the START state clears the flag.
            if (this.m_programmer_state_debug_enable)
            {
                this.m_programmer_state_debug_enable = false;
                this.m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_SUCCESS;
            }
        }

        /// <summary>
        /// Starts one development step (unlock, erase or program) from an idle programmer, with
        /// what SW_VERSION_FILE_INIT and START set up in a run: the chosen image and the memory
        /// layout of the chosen CPU type. The sequence index is put on the step, so the step's
        /// Programmer_state_sequence_next ends it. Without an image it fails, as a run does.
        /// </summary>
        public void Programmer_development_step_start(Programmer_state_type programmer_state)
        {
            string software_version_file_name = this.m_form_main.Software_version_analyze(Properties.Settings.Default.software_version_file_name_1);
            if (software_version_file_name != null)
            {
                this.m_software_version.Software_version_analyze(software_version_file_name);
            }
            // Resetting the counter makes Get_received_pages_number and Programmer_state_progress
            // start from zero for this step.
            this.m_cpu_memory_program_page_number = 0;
            this.CPU_memory_information(ref this.m_cpu_memory_information);
            // Array.IndexOf gives the step's position, e.g. 8 for ROBOT_MEMORY_ERASE. A state not
            // in the sequence gives -1, and the next advance then lands on index 0, INIT.
            this.m_programmer_state_sequence_index = (short)Array.IndexOf(this.m_programmer_state_sequence, programmer_state);
            // The state is written last, after the image, layout and index are in place, because
            // the background handler dispatches on this value.
            this.m_programmer_state = (software_version_file_name != null) ? programmer_state : Programmer_state_type.PROGRAMMER_STATE_FAIL;
        }

        /// <summary>
        /// Sends one command and checks its reply, making up to retry_number_max attempts with a
        /// 200 ms pause before each attempt after the first. Each attempt clears the receive buffer
        /// before sending, so Programmer_command_result sees only this attempt's reply. It returns
        /// FAIL at once when there is no Communication object or no port. value_1 carries the block
        /// type for block erase and the page address for page program and page read.
        /// </summary>
        public Programmer_result_type Programmer_command_execute(Programmer_command_type command, short retry_number_max, long value_1 = 0)
        {
            if ((this.m_communication == null) || (this.m_communication.m_com_port == null))
            {
                if (Properties.Settings.Default.programmer_debug_enable)
                {
                    this.m_debug_window.Debug_window_write_line("Programmer Command Execute: No Communication", true);
                }
                return Programmer_result_type.PROGRAMMER_RESULT_FAIL;
            }
            int index;
            Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            short operation_number = 0;
            short retry_delay = 200;
            do
            {
                switch (command)
                {
                    // Handshake: sixteen zero bytes 40 ms apart, then a 100 ms pause. The receive
                    // buffer is then cleared, dropping anything that arrived meanwhile, before the
                    // rate code byte is sent.
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        for (int i = 1; i <= 16; i++)
                        {
                            this.m_communication_data_send_buffer[0] = 0;
                            this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                            Thread.Sleep(40);
                        }
                        Thread.Sleep(100);
                        this.m_communication.Communication_data_receive_buffer_clear();
                        // This byte is the code of the handshake rate, and Programmer_command_result
                        // expects the robot to send it back unchanged.
                        this.m_communication_data_send_buffer[0] = (byte)PROGRAMMER_COMMAND_BAUD_RATE_AUTO_ADJUST_BIT_RATE;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST, 0).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        // Sends the code byte for the configured rate, e.g. 0xB4 for "115200".
                        // Programmer_command_result expects the same byte back.
                        this.m_communication_data_send_buffer[0] = (byte)this.Baud_rate_convert_string_to_value(Properties.Settings.Default.com_port_baud_rate);
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        // This is a one-byte request. Programmer_command_result checks the
                        // eight-byte text reply.
                        this.m_communication_data_send_buffer[0] = 0xFB;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        // CPU_status_register_clear also resets the decoded status fields to
                        // NOT_SET, so a later check cannot pass on values left from an earlier
                        // read.
                        this.CPU_status_register_clear();
                        this.m_communication.Communication_data_receive_buffer_clear();
                        this.m_communication_data_send_buffer[0] = 80;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    // Unlock sends a command byte, a three-byte address low byte first, a length
                    // byte, and then that many data bytes. For both types the address is 1048543
                    // (0xFFFDF), sent as 0xDF, 0xFF, 0x0F, then the length 7 and seven bytes of
                    // 0xFF. Any other cpu_type keeps CPU_MEMORY_ADDRESS_NOT_SET with length 0, so
                    // no data bytes follow.
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_CPU_UNLOCK:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        uint unlock_address = CPU_MEMORY_ADDRESS_NOT_SET;
                        byte unlock_data_size = 0;
                        byte[] unlock_data = null;
                        switch ((CPU_type)Properties.Settings.Default.cpu_type)
                        {
                            case CPU_type.CPU_TYPE_1:
                            case CPU_type.CPU_TYPE_2:
                                unlock_data_size = 7;
                                unlock_address = 1048543;
                                unlock_data = new byte[unlock_data_size];
                                index = 0;
                                while (index < unlock_data_size)
                                {
                                    unlock_data[index] = 0xFF;
                                    index += 1;
                                }
                                break;
                        }
                        this.m_communication_data_send_buffer[0] = 0xF5;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        this.m_communication_data_send_buffer[0] = (byte)(unlock_address & 0xFF);
                        this.m_communication_data_send_buffer[1] = (byte)((unlock_address >> 8) & 0xFF);
                        this.m_communication_data_send_buffer[2] = (byte)((unlock_address >> 16) & 0xFF);
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 3);
                        this.m_communication_data_send_buffer[0] = unlock_data_size;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        index = 0;
                        while (index < unlock_data_size)
                        {
                            // The send buffer is refilled with the data bytes only after the
                            // header bytes have been passed to Communication_data_send, so its
                            // earlier contents no longer matter.
                            this.m_communication_data_send_buffer[index] = unlock_data[index];
                            index += 1;
                        }
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, unlock_data_size);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_CPU_UNLOCK, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        // The reply is two bytes. Programmer_command_result decodes them into
                        // m_cpu_status_register and also keeps them raw in status_register_value.
                        this.CPU_status_register_clear();
                        this.m_communication.Communication_data_receive_buffer_clear();
                        this.m_communication_data_send_buffer[0] = 112;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        // Erase-all is a two-byte command with no address.
                        this.m_communication_data_send_buffer[0] = 0xA7;
                        this.m_communication_data_send_buffer[1] = 0xD0;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 2);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE:
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        // Block erase sends a command byte, bits 8–15 and 16–23 of the block
                        // start, then a closing byte. Data flash A at 0xE000 sends 0xE0, 0x00; ROM
                        // 1 block 0 at 0xF0000 sends 0x00, 0x0F. The low address byte is not sent,
                        // and it is zero for every block start in the table.
                        this.m_communication_data_send_buffer[0] = 32;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        CPU_memory_block_type cpu_memory_block_type = (CPU_memory_block_type)value_1;
                        CPU_memory_block_information_type cpu_memory_block_information = new CPU_memory_block_information_type();
                        this.CPU_memory_block_information(cpu_memory_block_type, ref cpu_memory_block_information);
                        this.m_communication_data_send_buffer[0] = (byte)((cpu_memory_block_information.memory_block_address_start >> 8) & 0xFF);
                        this.m_communication_data_send_buffer[1] = (byte)((cpu_memory_block_information.memory_block_address_start >> 0x10) & 0xFF);
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 2);
                        this.m_communication_data_send_buffer[0] = 0xD0;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE, value_1).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM:
                        // value_1 holds the page start address, and only bits 8 to 23 are sent.
                        // Page 0xF0100 goes out as 0x01, 0x0F, followed by memory_page_size bytes
                        // from m_cpu_memory_page_data_software_version, which
                        // CPU_memory_page_program filled for this address.
                        uint page_program_address = (uint)value_1;
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        this.m_communication_data_send_buffer[0] = 0x41;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        this.m_communication_data_send_buffer[0] = (byte)((page_program_address >> 8) & 0xFF);
                        this.m_communication_data_send_buffer[1] = (byte)((page_program_address >> 16) & 0xFF);
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 2);
                        this.m_communication.Communication_data_send(this.m_cpu_memory_page_data_software_version, 0, this.m_cpu_memory_information.memory_page_size);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ:
                        // Page read sends the same two address bytes as page program. The reply is
                        // one page of bytes.
                        uint page_read_address = (uint)value_1;
                        if (operation_number > 0)
                        {
                            Thread.Sleep(retry_delay);
                        }
                        this.m_communication.Communication_data_receive_buffer_clear();
                        this.m_communication_data_send_buffer[0] = 0xFF;
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 1);
                        this.m_communication_data_send_buffer[0] = (byte)((page_read_address >> 8) & 0xFF);
                        this.m_communication_data_send_buffer[1] = (byte)((page_read_address >> 16) & 0xFF);
                        this.m_communication.Communication_data_send(this.m_communication_data_send_buffer, 0, 2);
                        if (this.Programmer_command_result(Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ, 0L).Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                        {
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                }
                // With programmer_debug_enable set, each retry beeps.
                if (Properties.Settings.Default.programmer_debug_enable && (operation_number > 0))
                {
                    Console.Beep();
                }
                operation_number += 1;
            }
            while (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (operation_number < retry_number_max) && !this.m_programmer_process_stop);
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_NOT_SET))
            {
                result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
            }
            // In debug mode, one summary per command is written with its result and the number of
            // attempts.
            if (Properties.Settings.Default.programmer_debug_enable)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("Programmer Command Execute:" + Environment.NewLine);
                builder.Append("Command: " + this.Programmer_command_convert_value_to_string(command, value_1));
                builder.Append("   Result: " + this.Programmer_result_convert_value_to_string(result));
                builder.Append("   Operation Number: " + Convert.ToString(operation_number));
                builder.Append(Environment.NewLine);
                this.m_debug_window.Debug_window_write_line(builder.ToString(), true);
            }
            return result;
        }

        /// <summary>
        /// Polls for the reply to a command, checking every reply_check_delay (10 ms). It stops
        /// when the reply is complete, when Elapsed.Seconds passes reply_timeout_seconds (3), or
        /// when a stop is requested. A reply counts only when the receive buffer holds exactly the
        /// expected number of bytes, so a short reply keeps the loop waiting and a longer one is
        /// never accepted.
        /// </summary>
        private Programmer_result_type Programmer_command_result(Programmer_command_type command, long value_1 = 0)
        {
            Programmer_result_type result = Programmer_result_type.PROGRAMMER_RESULT_NOT_SET;
            ushort operation_number = 0;
            ushort reply_check_delay, reply_timeout_seconds;
            ushort reply_byte_number = 0;
            reply_check_delay = 10;
            reply_timeout_seconds = 3;
            this.m_stop_watch_command_result.Reset();
            this.m_stop_watch_command_result.Start();
            do
            {
                switch (command)
                {
                    // The handshake succeeds when the one byte received equals the 9600 rate code
                    // that was sent.
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST:
                        reply_byte_number = 1;
                        Thread.Sleep(reply_check_delay);
                        if (this.m_communication.Communication_data_receive_buffer_byte_number() == reply_byte_number)
                        {
                            if (this.m_communication.Communication_data_receive_buffer_byte(0) == (byte)PROGRAMMER_COMMAND_BAUD_RATE_AUTO_ADJUST_BIT_RATE)
                            {
                                result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                            }
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET:
                        reply_byte_number = 1;
                        Thread.Sleep(reply_check_delay);
                        if (this.m_communication.Communication_data_receive_buffer_byte_number() == reply_byte_number)
                        {
                            if (this.m_communication.Communication_data_receive_buffer_byte(0) == (byte)this.Baud_rate_convert_string_to_value(Properties.Settings.Default.com_port_baud_rate))
                            {
                                result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                            }
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET:
                        // The eight reply bytes are turned into characters, one per byte. The
                        // reply is accepted only if the text contains "VER.", and only then is it
                        // stored in m_robot_bootloader_version.
                        reply_byte_number = 8;
                        Thread.Sleep(reply_check_delay);
                        if (this.m_communication.Communication_data_receive_buffer_byte_number() == reply_byte_number)
                        {
                            string bootloader_version = "";
                            byte index = 0;
                            while (index < 8)
                            {
                                bootloader_version = bootloader_version + Convert.ToChar(this.m_communication.Communication_data_receive_buffer_byte(index)).ToString();
                                index += 1;
                            }
                            if (bootloader_version.Contains("VER."))
                            {
                                result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                                this.m_robot_bootloader_version = bootloader_version;
                            }
                        }
                        break;
                    // In byte 0, bit 0x80 means ready (clear means busy), 0x20 an erase error,
                    // 0x10 a program error and 0x08 a block-after-program error. In byte 1, 0x80
                    // means boot update complete, 0x10 checksum match and 0x02 a receive timeout,
                    // and bits 2 and 3 form the two-bit ID check value. Example: bytes 0x80, 0x0C
                    // give ready, no erase or program error, and ID check (0x0C >> 2) & 3 = 3,
                    // MATCH.
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET:
                        reply_byte_number = 2;
                        Thread.Sleep(reply_check_delay);
                        if (this.m_communication.Communication_data_receive_buffer_byte_number() == reply_byte_number)
                        {
                            this.m_cpu_status_register.memory_status = ((this.m_communication.Communication_data_receive_buffer_byte(0) & 0x80) != 0) ? CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_READY : CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_BUSY;
                            this.m_cpu_status_register.erase_status = ((this.m_communication.Communication_data_receive_buffer_byte(0) & 0x20) != 0) ? CPU_status_register_erase_status_type.CPU_STATUS_REGISTER_ERASE_STATUS_ERROR : CPU_status_register_erase_status_type.CPU_STATUS_REGISTER_ERASE_STATUS_SUCCESS;
                            this.m_cpu_status_register.program_status = ((this.m_communication.Communication_data_receive_buffer_byte(0) & 0x10) != 0) ? CPU_status_register_program_status_type.CPU_STATUS_REGISTER_PROGRAM_STATUS_ERROR : CPU_status_register_program_status_type.CPU_STATUS_REGISTER_PROGRAM_STATUS_SUCCESS;
                            this.m_cpu_status_register.block_after_program_status = ((this.m_communication.Communication_data_receive_buffer_byte(0) & 8) != 0) ? CPU_status_register_block_after_program_status_type.CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_ERROR : CPU_status_register_block_after_program_status_type.CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_SUCCESS;
                            this.m_cpu_status_register.boot_update_complete_status = ((this.m_communication.Communication_data_receive_buffer_byte(1) & 0x80) != 0) ? CPU_status_register_boot_update_complete_status_type.CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_UPDATE_COMPLETE : CPU_status_register_boot_update_complete_status_type.CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_NO_UPDATE;
                            this.m_cpu_status_register.checksum_match_status = ((this.m_communication.Communication_data_receive_buffer_byte(1) & 0x10) != 0) ? CPU_status_register_checksum_match_status_type.CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_MATCH : CPU_status_register_checksum_match_status_type.CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_MISMATCH;
                            this.m_cpu_status_register.data_receive_timeout_status = ((this.m_communication.Communication_data_receive_buffer_byte(1) & 2) != 0) ? CPU_status_register_data_receive_timeout_status_type.CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_TIMEOUT : CPU_status_register_data_receive_timeout_status_type.CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_NORMAL_OPERATION;
                            switch ((this.m_communication.Communication_data_receive_buffer_byte(1) >> 2) & 3)
                            {
                                case 0:
                                    this.m_cpu_status_register.id_check_status = CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_UNCHECK;
                                    break;
                                case 1:
                                    this.m_cpu_status_register.id_check_status = CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_MISMATCH;
                                    break;
                                case 2:
                                    this.m_cpu_status_register.id_check_status = CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_RESERVE;
                                    break;
                                case 3:
                                    this.m_cpu_status_register.id_check_status = CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_MATCH;
                                    break;
                            }
                            // The raw bytes are kept only for the debug text below.
                            this.status_register_value[0] = this.m_communication.Communication_data_receive_buffer_byte(0);
                            this.status_register_value[1] = this.m_communication.Communication_data_receive_buffer_byte(1);
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ:
                        // A page read must return exactly memory_page_size (256) bytes. They are
                        // copied into m_cpu_memory_page_data_robot for the comparison in
                        // CPU_memory_page_program.
                        reply_byte_number = this.m_cpu_memory_information.memory_page_size;
                        Thread.Sleep(reply_check_delay);
                        if (this.m_communication.Communication_data_receive_buffer_byte_number() == reply_byte_number)
                        {
                            Buffer.BlockCopy(this.m_communication.Communication_data_receive_buffer(), 0, this.m_cpu_memory_page_data_robot, 0, this.m_cpu_memory_information.memory_page_size);
                            result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        }
                        break;
                    // No reply is read for these commands, so they succeed on the first pass
                    // without waiting. The callers check erase and program completion by polling
                    // STATUS_GET afterward.
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR:
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL:
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE:
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM:
                    case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_CPU_UNLOCK:
                        reply_check_delay = 0;
                        reply_byte_number = 0;
                        if (reply_check_delay != 0)
                        {
                            Thread.Sleep(reply_check_delay);
                        }
                        result = Programmer_result_type.PROGRAMMER_RESULT_SUCCESS;
                        break;
                }
                if (Properties.Settings.Default.programmer_debug_enable && (operation_number > 0))
                {
                    Console.Beep();
                }
                operation_number += 1;
            }
            while (!result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS) && (this.m_stop_watch_command_result.Elapsed.Seconds <= reply_timeout_seconds) && !this.m_programmer_process_stop);
            if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_NOT_SET))
            {
                result = Programmer_result_type.PROGRAMMER_RESULT_FAIL;
            }
            // Debug text is built for every command but written only for the two that return data,
            // version and status. On success it includes the decoded version or the raw status
            // bytes.
            if (Properties.Settings.Default.programmer_debug_enable)
            {
                bool result_data_command = false;
                StringBuilder builder = new StringBuilder();
                if ((command == Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET) || (command == Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET))
                {
                    result_data_command = true;
                }
                builder.Append("Programmer Command Result:" + Environment.NewLine);
                builder.Append("Command: " + this.Programmer_command_convert_value_to_string(command, value_1));
                builder.Append("   Result: " + this.Programmer_result_convert_value_to_string(result));
                builder.Append("   Operation Number: " + Convert.ToString(operation_number));
                if (result.Equals(Programmer_result_type.PROGRAMMER_RESULT_SUCCESS))
                {
                    string result_data_title = Environment.NewLine + "Result Data:";
                    if (command == Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET)
                    {
                        builder.Append(result_data_title);
                        builder.Append(Environment.NewLine + "Bootloader Version: " + this.m_robot_bootloader_version);
                    }
                    else if (command == Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET)
                    {
                        builder.Append(result_data_title);
                        builder.Append(Environment.NewLine + "Status Register Byte 1:     " + Convert.ToString(this.status_register_value[0]));
                        builder.Append(Environment.NewLine + "Status Register Byte 2:     " + Convert.ToString(this.status_register_value[1]));
                    }
                }
                builder.Append(Environment.NewLine);
                if (result_data_command)
                {
                    this.m_debug_window.Debug_window_write_line(builder.ToString(), true);
                }
            }
            return result;
        }

        /// <summary>
        /// Resets the debug setting to off and cpu_type to 0, which is CPU_TYPE_1, then saves the
        /// application settings.
        /// </summary>
        public void Programmer_settings_set_default()
        {
            Properties.Settings.Default.programmer_debug_enable = false;
            Properties.Settings.Default.cpu_type = 0;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Maps a result to its display text. A value outside the three cases gives an empty
        /// string.
        /// </summary>
        private string Programmer_result_convert_value_to_string(Programmer_result_type programmer_result)
        {
            string str = "";
            switch (programmer_result)
            {
                case Programmer_result_type.PROGRAMMER_RESULT_NOT_SET:
                    str = "Not Set";
                    break;
                case Programmer_result_type.PROGRAMMER_RESULT_FAIL:
                    str = "Failure";
                    break;
                case Programmer_result_type.PROGRAMMER_RESULT_SUCCESS:
                    str = "Success";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Gives the state names shown by the handler, and the baud-rate step's text includes the
        /// configured rate. States with no case here, namely SW_VERSION_FILE_INIT,
        /// COMMUNICATION_BAUD_RATE_SET_END and NOT_SET, give an empty string.
        /// </summary>
        private string Programmer_state_convert_value_to_string(Programmer_state_type programmer_state)
        {
            string str = "";
            switch (programmer_state)
            {
                case Programmer_state_type.PROGRAMMER_STATE_INIT:
                    str = "Initialize Process";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_START:
                    str = "Start Process";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_INIT:
                    str = "Initialize PC Communication Settings";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_INIT:
                    str = "Initialize Robot Communication Settings";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET:
                    str = "Set Communication Baud Rate to " + Properties.Settings.Default.com_port_baud_rate;
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_BAUD_RATE_SET:
                    str = "Set Robot Communication Baud Rate";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_BAUD_RATE_SET:
                    str = "Set PC Communication Baud Rate";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_BOOTLOADER_VERSION_GET:
                    str = "Get Robot Bootloader Version";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_CPU_UNLOCK:
                    str = "Unlock Robot CPU";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_ERASE:
                    str = "Erase Memory";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM:
                    str = "Program Memory";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_SUCCESS:
                    str = "Success";
                    break;
                case Programmer_state_type.PROGRAMMER_STATE_FAIL:
                    str = "Failure";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Builds the debug text for a command. Block erase shows the block type's enum name, and
        /// the page commands show the address in hex, e.g. "Program Memory Page:   F0100". Commands
        /// not listed give an empty string.
        /// </summary>
        private string Programmer_command_convert_value_to_string(Programmer_command_type programmer_command, long value_1 = 0)
        {
            string str = "";
            switch (programmer_command)
            {
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST:
                    return "Adjust Baud Rate";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET:
                    return "Set Baud Rate";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET:
                    return "Get Bootloader Version";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR:
                    return "Clear Status Register";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET:
                    return "Get Status Register";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL:
                    return "Erase All Memory Blocks";
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE:
                    return "Erase Memory Block:   " + Convert.ToString((CPU_memory_block_type)value_1);
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM:
                    return "Program Memory Page:   " + value_1.ToString("X");
                case Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ:
                    return "Read Memory Page:   " + value_1.ToString("X");
            }
            return str;
        }

        /// <summary>
        /// Turns a rate code into the rate text used to open the COM port. An unknown code gives an
        /// empty string.
        /// </summary>
        private string Baud_rate_convert_value_to_string(Command_baud_rate_type bit_rate)
        {
            string str = "";
            switch (bit_rate)
            {
                case Command_baud_rate_type.BAUD_RATE_9600:
                    str = "9600";
                    break;
                case Command_baud_rate_type.BAUD_RATE_19200:
                    str = "19200";
                    break;
                case Command_baud_rate_type.BAUD_RATE_38400:
                    str = "38400";
                    break;
                case Command_baud_rate_type.BAUD_RATE_57600:
                    str = "57600";
                    break;
                case Command_baud_rate_type.BAUD_RATE_115200:
                    str = "115200";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Turns the configured rate text into the code byte sent to the robot. Text not in the
        /// list falls back to BAUD_RATE_9600.
        /// </summary>
        private Command_baud_rate_type Baud_rate_convert_string_to_value(string bit_rate)
        {
            Command_baud_rate_type command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_9600;
            switch (bit_rate)
            {
                case "9600":
                    command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_9600;
                    break;
                case "19200":
                    command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_19200;
                    break;
                case "38400":
                    command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_38400;
                    break;
                case "57600":
                    command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_57600;
                    break;
                case "115200":
                    command_baud_rate_type = Command_baud_rate_type.BAUD_RATE_115200;
                    break;
            }
            return command_baud_rate_type;
        }

        /// <summary>
        /// Gives the block name used in the per-block program line. Any other value, such as
        /// NOT_SET, reads "Not Valid".
        /// </summary>
        public string CPU_memory_block_type_convert_value_to_string(CPU_memory_block_type cpu_memory_block_type)
        {
            string str = "";
            switch (cpu_memory_block_type)
            {
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_0:
                    str = "ROM 1 Block 0";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_1:
                    str = "ROM 1 Block 1";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_2:
                    str = "ROM 1 Block 2";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_3:
                    str = "ROM 1 Block 3";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_4:
                    str = "ROM 1 Block 4";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_5:
                    str = "ROM 1 Block 5";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_6:
                    str = "ROM 1 Block 6";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_7:
                    str = "ROM 1 Block 7";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_2:
                    str = "ROM 2";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A:
                    str = "Data Flash Block A";
                    break;
                case CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B:
                    str = "Data Flash Block B";
                    break;
                default:
                    str = "Not Valid";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Gives the device name for the START line, taken from the application resources. Other
        /// values read "Not Valid".
        /// </summary>
        public string CPU_type_convert_value_to_string(short cpu_type)
        {
            switch ((CPU_type)cpu_type)
            {
                case CPU_type.CPU_TYPE_1:
                    return Properties.Resources.CPU_TYPE_1_NAME;
                case CPU_type.CPU_TYPE_2:
                    return Properties.Resources.CPU_TYPE_2_NAME;
            }
            return "Not Valid";
        }

        /// <summary>
        /// Resets every decoded status field to NOT_SET before each status clear and status read.
        /// If the reply then fails, the fields fail the READY, SUCCESS and MATCH comparisons the
        /// callers make.
        /// </summary>
        private void CPU_status_register_clear()
        {
            this.m_cpu_status_register.memory_status = CPU_status_register_memory_status_type.CPU_STATUS_REGISTER_MEMORY_STATUS_NOT_SET;
            this.m_cpu_status_register.erase_status = CPU_status_register_erase_status_type.CPU_STATUS_REGISTER_ERASE_STATUS_NOT_SET;
            this.m_cpu_status_register.program_status = CPU_status_register_program_status_type.CPU_STATUS_REGISTER_PROGRAM_STATUS_NOT_SET;
            this.m_cpu_status_register.block_after_program_status = CPU_status_register_block_after_program_status_type.CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_NOT_SET;
            this.m_cpu_status_register.boot_update_complete_status = CPU_status_register_boot_update_complete_status_type.CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_NOT_SET;
            this.m_cpu_status_register.checksum_match_status = CPU_status_register_checksum_match_status_type.CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_NOT_SET;
            this.m_cpu_status_register.data_receive_timeout_status = CPU_status_register_data_receive_timeout_status_type.CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_NOT_SET;
            this.m_cpu_status_register.id_check_status = CPU_status_register_id_check_status_type.CPU_STATUS_REGISTER_ID_CHECK_STATUS_NOT_SET;
        }

        /// <summary>
        /// Pages attempted so far in the current run or step, including blank pages that needed no
        /// write.
        /// </summary>
        public uint Get_received_pages_number()
        {
            return this.m_cpu_memory_program_page_number;
        }

        /// <summary>
        /// Total pages for the configured CPU type, as computed by CPU_memory_information.
        /// </summary>
        public uint Get_total_pages_number()
        {
            return this.m_cpu_memory_information.memory_page_number;
        }

        /// <summary>
        /// Gives the percentage of pages handled while the state is ROBOT_MEMORY_PROGRAM, and 0 in
        /// any other state. Example for CPU_TYPE_1: 816 × 100 / 1632 = 50. The result is capped at
        /// 100.
        /// </summary>
        public byte Programmer_state_progress()
        {
            byte progress = 0;
            switch (this.m_programmer_state)
            {
                case Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM:
                    progress = (byte)(this.m_cpu_memory_program_page_number * 100 / this.m_cpu_memory_information.memory_page_number);
                    break;
            }
            if (progress > 100)
            {
                progress = 100;
            }
            return progress;
        }

        /// <summary>
        /// The serial link used by every command. Programmer_command_execute returns FAIL when this
        /// or its port is null.
        /// </summary>
        public Communication m_communication;
        /// <summary>
        /// The handler does nothing while this is null. Debug lines are written here when
        /// programmer_debug_enable is set.
        /// </summary>
        public FormDebugWindow m_debug_window;
        /// <summary>
        /// The main form, used for messages, the image file name, verification settings, the burn
        /// start time and result reporting.
        /// </summary>
        public FormMain m_form_main;
        /// <summary>
        /// Set to true to begin a run. INIT clears it when it takes the request.
        /// </summary>
        public bool m_programmer_process_start = false;
        /// <summary>
        /// Set to true to abort. The polling and retry loops test it, and the handler clears it and
        /// returns to INIT on its next pass.
        /// </summary>
        public bool m_programmer_process_stop = false;
        /// <summary>
        /// The current state. It is written by the handler and by
        /// Programmer_development_step_start, and the erase and page helpers also set it to FAIL.
        /// </summary>
        public Programmer_state_type m_programmer_state = Programmer_state_type.PROGRAMMER_STATE_INIT;
        private Programmer_state_type m_programmer_state_fail = Programmer_state_type.PROGRAMMER_STATE_INIT;
        public Software_Version m_software_version;
        /// <summary>
        /// Counts read-back comparisons that found a byte differing from the image, one per failed
        /// pass.
        /// </summary>
        public int m_verify_fail_number = 0;
        /// <summary>
        /// Counts status polls that were not yet ready-and-successful while waiting for a page
        /// program to finish.
        /// </summary>
        public int m_communication_fail_number = 0;
        /// <summary>
        /// One buffer for all outgoing command bytes; the most it holds at once here is the seven
        /// unlock data bytes.
        /// </summary>
        private byte[] m_communication_data_send_buffer = new byte[DATA_SEND_BUFFER_SIZE];
        private Programmer_state_type m_user_information_programmer_state = Programmer_state_type.PROGRAMMER_STATE_INIT;
        /// <summary>
        /// Besides its effect in Programmer_state_sequence_next, this flag keeps INIT from passing
        /// a loaded image to Software_version_init. The SUCCESS/FAIL case clears it as well as
        /// START.
        /// </summary>
        public bool m_programmer_state_debug_enable = false;
        /// <summary>
        /// Set only when a version reply containing "VER." arrives. START resets it to an empty
        /// string.
        /// </summary>
        private string m_robot_bootloader_version;
        /// <summary>
        /// The last decoded status reply. It is a struct, so its fields start as NOT_SET (0).
        /// </summary>
        private CPU_status_register_type m_cpu_status_register;
        /// <summary>
        /// The position of the current state in m_programmer_state_sequence.
        /// </summary>
        private short m_programmer_state_sequence_index = 0;
        /// <summary>
        /// Programming order for CPU_TYPE_1, nine blocks: the two data flash blocks, ROM 1 blocks 0
        /// to 5 going down from 0xF0000, then ROM 2.
        /// </summary>
        private CPU_memory_block_type[] m_cpu_type_1_memory_blocks = new CPU_memory_block_type[] { CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_0, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_1, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_2, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_3, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_4, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_5, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_2 };
        /// <summary>
        /// CPU_TYPE_2 uses the same order with ROM 1 blocks 6 and 7 added, eleven blocks in all.
        /// </summary>
        private CPU_memory_block_type[] m_cpu_type_2_memory_blocks = new CPU_memory_block_type[] { CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_0, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_1, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_2, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_3, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_4, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_5, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_6, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_7, CPU_memory_block_type.CPU_MEMORY_BLOCK_TYPE_ROM_2 };
        /// <summary>
        /// The main run order, indexes 0 (INIT) to 10 (SUCCESS). The rate-change side states and
        /// FAIL are not listed, because they are entered by direct assignment.
        /// </summary>
        private Programmer_state_type[] m_programmer_state_sequence = new Programmer_state_type[] { Programmer_state_type.PROGRAMMER_STATE_INIT, Programmer_state_type.PROGRAMMER_STATE_SW_VERSION_FILE_INIT, Programmer_state_type.PROGRAMMER_STATE_START, Programmer_state_type.PROGRAMMER_STATE_PC_COMMUNICATION_INIT, Programmer_state_type.PROGRAMMER_STATE_ROBOT_COMMUNICATION_INIT, Programmer_state_type.PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET, Programmer_state_type.PROGRAMMER_STATE_ROBOT_BOOTLOADER_VERSION_GET, Programmer_state_type.PROGRAMMER_STATE_ROBOT_CPU_UNLOCK, Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_ERASE, Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM, Programmer_state_type.PROGRAMMER_STATE_SUCCESS };
        private byte[] status_register_value = new byte[2];
        /// <summary>
        /// Layout of the configured CPU type, rebuilt at START and by
        /// Programmer_development_step_start.
        /// </summary>
        private CPU_memory_information_type m_cpu_memory_information = new CPU_memory_information_type();
        /// <summary>
        /// Times the whole program-and-verify of one page across its passes, against the 30 s
        /// limit.
        /// </summary>
        private Stopwatch m_stop_watch_memory_program_verify = new Stopwatch();
        /// <summary>
        /// Times status polling after a page program and after a page read, against the 3 s limit
        /// each.
        /// </summary>
        private Stopwatch m_stop_watch_memory_program = new Stopwatch();
        /// <summary>
        /// Times status polling after an erase, against the 5 s limit.
        /// </summary>
        private Stopwatch m_stop_watch_memory_erase = new Stopwatch();
        /// <summary>
        /// Times reply polling in Programmer_command_result, against the 3 s limit.
        /// </summary>
        private Stopwatch m_stop_watch_command_result = new Stopwatch();
        /// <summary>
        /// Image bytes of the current page. Filled for each page and sent by PAGE_PROGRAM.
        /// </summary>
        private byte[] m_cpu_memory_page_data_software_version = new byte[CPU_MEMORY_PAGE_SIZE_MAX];
        /// <summary>
        /// Bytes read back from the robot for the current page.
        /// </summary>
        private byte[] m_cpu_memory_page_data_robot = new byte[CPU_MEMORY_PAGE_SIZE_MAX];
        /// <summary>
        /// Pages attempted so far; reset at START and by Programmer_development_step_start.
        /// </summary>
        private uint m_cpu_memory_program_page_number = 0;

        /// <summary>
        /// Marks an address not yet filled in. It is the default in
        /// CPU_memory_block_information_type and the unlock address for an unknown CPU type.
        /// </summary>
        private const uint CPU_MEMORY_ADDRESS_NOT_SET = 0xFFFFFFFF;
        /// <summary>
        /// The size of both page buffers, so memory_page_size must not exceed it.
        /// </summary>
        private const ushort CPU_MEMORY_PAGE_SIZE_MAX = 256;
        private const ushort MEMORY_SIZE_BYTE_IN_KBYTE = 1024;
        private const short DATA_SEND_BUFFER_SIZE = 500;
        /// <summary>
        /// The handshake always runs at 9600. This code is the byte sent and echoed in the
        /// auto-adjust exchange, and as the text "9600" it is the rate the port is first opened at.
        /// </summary>
        private const Command_baud_rate_type PROGRAMMER_COMMAND_BAUD_RATE_AUTO_ADJUST_BIT_RATE = Command_baud_rate_type.BAUD_RATE_9600;

        /// <summary>
        /// Block identifiers, passed through Programmer_command_execute as a short in value_1.
        /// NOT_SET (0) is what the erase-all call passes.
        /// </summary>
        public enum CPU_memory_block_type : short
        {
            CPU_MEMORY_BLOCK_TYPE_NOT_SET = 0,
            CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_A = 1,
            CPU_MEMORY_BLOCK_TYPE_DATA_FLASH_BLOCK_B = 2,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_0 = 3,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_1 = 4,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_2 = 5,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_3 = 6,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_4 = 7,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_5 = 8,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_6 = 9,
            CPU_MEMORY_BLOCK_TYPE_ROM_1_BLOCK_7 = 10,
            CPU_MEMORY_BLOCK_TYPE_ROM_2 = 11
        }

        /// <summary>
        /// In each decoded status enum, 0 is NOT_SET, which is both the value
        /// CPU_status_register_clear writes and the struct default.
        /// </summary>
        public enum CPU_status_register_block_after_program_status_type : byte
        {
            CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_ERROR = 1,
            CPU_STATUS_REGISTER_BLOCK_AFTER_PROGRAM_STATUS_SUCCESS = 2
        }

        public enum CPU_status_register_boot_update_complete_status_type : byte
        {
            CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_NO_UPDATE = 1,
            CPU_STATUS_REGISTER_BOOT_UPDATE_COMPLETE_STATUS_UPDATE_COMPLETE = 2
        }

        public enum CPU_status_register_checksum_match_status_type : byte
        {
            CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_MISMATCH = 1,
            CPU_STATUS_REGISTER_CHECKSUM_MATCH_STATUS_MATCH = 2
        }

        public enum CPU_status_register_data_receive_timeout_status_type : byte
        {
            CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_TIMEOUT = 1,
            CPU_STATUS_REGISTER_DATA_RECEIVE_TIMEOUT_STATUS_NORMAL_OPERATION = 2
        }

        public enum CPU_status_register_erase_status_type : byte
        {
            CPU_STATUS_REGISTER_ERASE_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_ERASE_STATUS_ERROR = 1,
            CPU_STATUS_REGISTER_ERASE_STATUS_SUCCESS = 2
        }

        /// <summary>
        /// The two-bit field values 0 to 3 map to UNCHECK, MISMATCH, RESERVE and MATCH. Each enum
        /// value is one higher than the field value, because 0 is taken by NOT_SET.
        /// </summary>
        public enum CPU_status_register_id_check_status_type : byte
        {
            CPU_STATUS_REGISTER_ID_CHECK_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_ID_CHECK_STATUS_UNCHECK = 1,
            CPU_STATUS_REGISTER_ID_CHECK_STATUS_MISMATCH = 2,
            CPU_STATUS_REGISTER_ID_CHECK_STATUS_RESERVE = 3,
            CPU_STATUS_REGISTER_ID_CHECK_STATUS_MATCH = 4
        }

        /// <summary>
        /// READY when bit 0x80 of status byte 0 is set, and BUSY otherwise. The erase, program and
        /// read waits all loop until READY.
        /// </summary>
        public enum CPU_status_register_memory_status_type : byte
        {
            CPU_STATUS_REGISTER_MEMORY_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_MEMORY_STATUS_BUSY = 1,
            CPU_STATUS_REGISTER_MEMORY_STATUS_READY = 2
        }

        public enum CPU_status_register_program_status_type : byte
        {
            CPU_STATUS_REGISTER_PROGRAM_STATUS_NOT_SET = 0,
            CPU_STATUS_REGISTER_PROGRAM_STATUS_ERROR = 1,
            CPU_STATUS_REGISTER_PROGRAM_STATUS_SUCCESS = 2
        }

        /// <summary>
        /// A decoded copy of the two-byte status reply. Programmer_command_result fills it for
        /// STATUS_GET, and CPU_status_register_clear resets it.
        /// </summary>
        private struct CPU_status_register_type
        {
            public CPU_status_register_memory_status_type memory_status;
            public CPU_status_register_erase_status_type erase_status;
            public CPU_status_register_program_status_type program_status;
            public CPU_status_register_block_after_program_status_type block_after_program_status;
            public CPU_status_register_boot_update_complete_status_type boot_update_complete_status;
            public CPU_status_register_checksum_match_status_type checksum_match_status;
            public CPU_status_register_data_receive_timeout_status_type data_receive_timeout_status;
            public CPU_status_register_id_check_status_type id_check_status;
        }

        /// <summary>
        /// Matches the numeric cpu_type setting, which is cast to this type. 0 is CPU_TYPE_1, the
        /// value Programmer_settings_set_default writes.
        /// </summary>
        public enum CPU_type : byte
        {
            CPU_TYPE_1 = 0,
            CPU_TYPE_2 = 1,
            // The last valid CPU type.
            MEMORY_K = CPU_TYPE_2
        }

        /// <summary>
        /// Start and end default to CPU_MEMORY_ADDRESS_NOT_SET until the block table fills them in.
        /// </summary>
        private class CPU_memory_block_information_type
        {
            /// <summary>
            /// The exclusive end address: start plus size.
            /// </summary>
            public uint memory_block_address_end = CPU_MEMORY_ADDRESS_NOT_SET;
            public uint memory_block_address_start = CPU_MEMORY_ADDRESS_NOT_SET;
            /// <summary>
            /// The block size divided by the page size.
            /// </summary>
            public uint memory_block_page_number = 0;
            public uint memory_block_size = 0;
        }

        /// <summary>
        /// The per-CPU-type layout: blank byte, page size and total page count across the type's
        /// blocks. It is a class, so the ref parameters that receive m_cpu_memory_information work
        /// on that same object.
        /// </summary>
        private class CPU_memory_information_type
        {
            public byte memory_address_blank_value = 0;
            public uint memory_page_number = 0;
            public ushort memory_page_size = 0;
        }

        /// <summary>
        /// Rate codes. Each value is the single byte sent to the robot and expected back, e.g.
        /// BAUD_RATE_38400 is sent as 0xB2.
        /// </summary>
        public enum Command_baud_rate_type : short
        {
            BAUD_RATE_9600 = 0xB0,
            BAUD_RATE_19200 = 0xB1,
            BAUD_RATE_38400 = 0xB2,
            BAUD_RATE_57600 = 0xB3,
            BAUD_RATE_115200 = 0xB4
        }

        /// <summary>
        /// Command identifiers that select a case in Programmer_command_execute and
        /// Programmer_command_result. The bytes sent on the wire are set in those cases, not by
        /// these numbers.
        /// </summary>
        public enum Programmer_command_type : short
        {
            PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR = 4,
            PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET = 3,
            PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET = 2,
            PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST = 0,
            PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET = 1,
            PROGRAMMER_COMMAND_ROBOT_CPU_UNLOCK = 9,
            PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE = 6,
            PROGRAMMER_COMMAND_ROBOT_MEMORY_BLOCK_ERASE_ALL = 5,
            PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_PROGRAM = 7,
            PROGRAMMER_COMMAND_ROBOT_MEMORY_PAGE_READ = 8
        }

        /// <summary>
        /// Results are compared with Equals. Both command methods turn NOT_SET into FAIL before
        /// returning.
        /// </summary>
        public enum Programmer_result_type : short
        {
            PROGRAMMER_RESULT_FAIL = 3,
            PROGRAMMER_RESULT_NOT_SET = 1,
            PROGRAMMER_RESULT_SUCCESS = 2
        }

        /// <summary>
        /// The numeric values do not set the run order; m_programmer_state_sequence does.
        /// </summary>
        public enum Programmer_state_type : short
        {
            PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET = 6,
            PROGRAMMER_STATE_COMMUNICATION_BAUD_RATE_SET_END = 9,
            PROGRAMMER_STATE_FAIL = 15,
            PROGRAMMER_STATE_INIT = 1,
            PROGRAMMER_STATE_PC_COMMUNICATION_BAUD_RATE_SET = 8,
            PROGRAMMER_STATE_PC_COMMUNICATION_INIT = 4,
            PROGRAMMER_STATE_ROBOT_BOOTLOADER_VERSION_GET = 10,
            PROGRAMMER_STATE_ROBOT_COMMUNICATION_BAUD_RATE_SET = 7,
            PROGRAMMER_STATE_ROBOT_COMMUNICATION_INIT = 5,
            PROGRAMMER_STATE_ROBOT_CPU_UNLOCK = 11,
            PROGRAMMER_STATE_ROBOT_MEMORY_ERASE = 12,
            PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM = 13,
            PROGRAMMER_STATE_SUCCESS = 14,
            PROGRAMMER_STATE_SW_VERSION_FILE_INIT = 2,
            PROGRAMMER_STATE_START = 3,
            PROGRAMMER_STATE_NOT_SET = 0
        }
    }
}
