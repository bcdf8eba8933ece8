#!/usr/bin/env python3
"""Stand-in for the robot CPU's serial bootloader, which is a device.

It opens a pseudo-terminal, links its terminal side to the path given (for the program's
Communication Settings a name that SerialPort.GetPortNames lists, such as /dev/ttyUSB0) and
answers the bootloader commands that Programmer.Programmer_command_execute writes. Its 1 MiB
flash starts blank (0xFF) and lives in the file given, which erase and program change.

    python3 stubs/bootloader.py PORT_LINK FLASH_FILE
"""
import mmap, os, pty, sys, tty

FLASH_SIZE = 0x100000
PAGE_SIZE = 256
ID = bytes([0xFF] * 7)  # the ID of a robot whose ID area is blank

link, flash_path = sys.argv[1], sys.argv[2]
with open(flash_path, "wb") as f:
    f.write(b"\xff" * FLASH_SIZE)
flash_file = open(flash_path, "r+b")
flash = mmap.mmap(flash_file.fileno(), FLASH_SIZE)

master, slave = pty.openpty()  # slave stays open so the PC may close and reopen the port
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)

id_check = 0  # status byte 1 bits 3-2: 0 unchecked, 1 mismatch, 3 match
errors = 0    # status byte 0: bit 5 erase error, bit 4 program error


def read(count):
    data = b""
    while len(data) < count:
        data += os.read(master, count - len(data))
    return data


def address():
    mid, high = read(2)
    return high << 16 | mid << 8


def erase(start, size):
    global errors
    if id_check != 3 or size == 0:
        errors |= 0x20
    else:
        flash[start:start + size] = b"\xff" * size


while True:
    command = read(1)[0]
    if 0xB0 <= command <= 0xB4:  # baud rate 9600..115200: echo it
        os.write(master, bytes([command]))
    elif command == 0xFB:
        os.write(master, b"VER.1.00")
    elif command == 0x50:
        errors = 0
    elif command == 0x70:
        os.write(master, bytes([0x80 | errors, id_check << 2]))
    elif command == 0xF5:
        read(3)
        given = read(read(1)[0])
        id_check = 3 if given == ID else 1
    elif command == 0xA7:
        if read(1) == b"\xd0":
            erase(0, FLASH_SIZE)
    elif command == 0x20:
        start = address()
        if read(1) == b"\xd0":
            erase(start, 0x1000 if start in (0xE000, 0xF000) else 0)  # data flash blocks A, B
    elif command == 0x41:
        start = address()
        data = read(PAGE_SIZE)
        if id_check != 3:
            errors |= 0x10
            continue
        # Programming only clears bits, as in real flash; a page not erased first fails.
        written = bytes(old & new for old, new in zip(flash[start:start + PAGE_SIZE], data))
        flash[start:start + PAGE_SIZE] = written
        if written != data:
            errors |= 0x10
    elif command == 0xFF:
        start = address()
        os.write(master, flash[start:start + PAGE_SIZE])
