# Part of the shaderc stand-in build (see build.sh): Debian builds the shaderc C API objects with
# hidden visibility; this sets the shaderc_* global symbols of one ELF64 object back to default
# visibility so the shared library exports them.
import struct, sys

path = sys.argv[1]
data = bytearray(open(path, 'rb').read())
shoff, = struct.unpack_from('<Q', data, 0x28)
shentsize, shnum = struct.unpack_from('<HH', data, 0x3A)
sections = [struct.unpack_from('<IIQQQQIIQQ', data, shoff + i * shentsize) for i in range(shnum)]
for sh_name, sh_type, _, _, sh_offset, sh_size, sh_link, _, _, sh_entsize in sections:
    if sh_type != 2:  # SHT_SYMTAB
        continue
    strtab_offset = sections[sh_link][4]
    for entry in range(sh_offset, sh_offset + sh_size, sh_entsize):
        st_name, st_info, st_other = struct.unpack_from('<IBB', data, entry)
        end = data.index(0, strtab_offset + st_name)
        name = bytes(data[strtab_offset + st_name:end])
        if name.startswith(b'shaderc_') and (st_info >> 4) == 1:  # STB_GLOBAL
            data[entry + 5] = st_other & ~3  # STV_DEFAULT
open(path, 'wb').write(data)
